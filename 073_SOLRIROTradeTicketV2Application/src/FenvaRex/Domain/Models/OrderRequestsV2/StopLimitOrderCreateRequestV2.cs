/*
 * Immutable stop-limit order creation request carrying market, trigger price, direction, order
 * type, quantity, expiry type, optional expiry date and transaction id, all fixed at construction.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Domain.Models.OrderRequestsV2;

public class StopLimitOrderCreateRequestV2 : IStopLimitOrderCreateRequestV2
{
    public StopLimitOrderCreateRequestV2(IMarket market, decimal triggerPrice, Direction direction, OrderV2Type orderType,
        decimal quantity, OrderExpiryType orderExpiryType, DateTime? orderExpiryDateTimeUtc, Guid transactionId)
    {
        Market = market;
        TriggerPrice = triggerPrice;
        Direction = direction;
        OrderType = orderType;
        Quantity = quantity;
        OrderExpiryType = orderExpiryType;
        OrderExpiryDateTimeUtc = orderExpiryDateTimeUtc;
        TransactionId = transactionId;
    }

    public IMarket Market { get; }

    /// <summary>
    /// The price at which the order triggers, stored unchanged.
    /// </summary>
    public decimal TriggerPrice { get; }

    public Direction Direction { get; }

    public OrderV2Type OrderType { get; }

    public decimal Quantity { get; }

    public OrderExpiryType OrderExpiryType { get; }

    /// <summary>
    /// Null unless the request was built for a good-till-time expiry; the factory's GTT method sets
    /// it only together with OrderExpiryType.GTT.
    /// </summary>
    public DateTime? OrderExpiryDateTimeUtc { get; }

    public Guid TransactionId { get; }
}
