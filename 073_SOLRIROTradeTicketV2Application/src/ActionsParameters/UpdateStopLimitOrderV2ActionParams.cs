/*
 * Immutable parameters for updating an existing stop or limit order, identified by OrderId. They
 * carry the market, quantity, trigger price, applicability, optional UTC expiry, direction and
 * transaction id.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters;

public class UpdateStopLimitOrderV2ActionParams : IUpdateStopLimitOrderV2ActionParams
{
	public UpdateStopLimitOrderV2ActionParams(long orderId, IMarket market, decimal quantity,
		decimal triggerPrice, OrderApplicability orderApplicability, DateTime? orderExpiryDateTimeUtc,
		Guid transactionId, Direction directionId)
	{
		OrderId = orderId;
		Market = market;
		Quantity = quantity;
		TriggerPrice = triggerPrice;
		OrderApplicability = orderApplicability;
		OrderExpiryDateTimeUtc = orderExpiryDateTimeUtc;
		TransactionId = transactionId;
		DirectionId = directionId;
	}

	public long OrderId { get; }

	public decimal TriggerPrice { get; }

	public OrderApplicability OrderApplicability { get; }

	/// <summary>
	/// Only the expiry may be null; the quantity and trigger price are non-nullable decimals.
	/// </summary>
	public DateTime? OrderExpiryDateTimeUtc { get; }

	/// <summary>
	/// Filled from the constructor's directionId argument and holds a Direction enum value.
	/// </summary>
	public Direction DirectionId { get; }

	public IMarket Market { get; }

	public decimal Quantity { get; }
    public Guid TransactionId { get; }
}
