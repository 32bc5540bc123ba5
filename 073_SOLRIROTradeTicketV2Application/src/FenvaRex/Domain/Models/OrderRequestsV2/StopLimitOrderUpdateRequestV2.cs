/*
 * Immutable request to amend an existing stop-limit order: order id, market, new trigger price and
 * quantity, expiry settings and transaction id, all set once.
 */
using System;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Domain.Models.OrderRequestsV2;

public class StopLimitOrderUpdateRequestV2 : IStopLimitOrderUpdateRequestV2
{
    public StopLimitOrderUpdateRequestV2(long orderId, IMarket market, decimal triggerPrice, decimal quantity,
        OrderExpiryType orderExpiryType, DateTime? orderExpiryDateTimeUtc, Guid transactionId)
    {
        OrderId = orderId;
        Market = market;
        TriggerPrice = triggerPrice;
        Quantity = quantity;
        OrderExpiryType = orderExpiryType;
        OrderExpiryDateTimeUtc = orderExpiryDateTimeUtc;
        TransactionId = transactionId;
    }

    /// <summary>
    /// Numeric id of the order being changed.
    /// </summary>
    public long OrderId { get; }

    public IMarket Market { get; }

    public decimal TriggerPrice { get; }

    public decimal Quantity { get; }

    public OrderExpiryType OrderExpiryType { get; }

    /// <summary>
    /// Left null by the factory's non-GTT path and set only alongside OrderExpiryType.GTT.
    /// </summary>
    public DateTime? OrderExpiryDateTimeUtc { get; }

    public Guid TransactionId { get; }
}
