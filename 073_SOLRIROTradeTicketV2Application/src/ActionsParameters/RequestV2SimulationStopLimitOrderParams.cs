/*
 * Simulation parameters for a stop or limit order. On top of the shared market, direction,
 * quantity and transaction id, it carries a price and a transaction type, all fixed after
 * construction.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters;

public class RequestV2SimulationStopLimitOrderParams : RequestV2SimulationActionParams, IRequestV2SimulationStopLimitOrderParam
{
	public RequestV2SimulationStopLimitOrderParams(IMarket market, Direction direction, decimal? quantity,
		decimal? price, TransactionTypeV2 transactionType, Guid transactionId) : base(market, direction, quantity,
		transactionId)
	{
		Price = price;
		TransactionType = transactionType;
	}

	/// <summary>
	/// Nullable like the quantity, and stored without any check.
	/// </summary>
	public decimal? Price { get; }

	public TransactionTypeV2 TransactionType { get; }
}
