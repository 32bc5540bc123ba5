/*
 * Carries one order for display on a chart and implements IChartOrder. The constructor sets every
 * field except CloseEnabled. Enum order types are stored as integers, and missing stop or limit
 * ids become OrderId.NotSet.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Values;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Values;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace SOLRIRO.Charts.Contracts.Models;

public class ChartOrder : IChartOrder
{
    /// <summary>
    /// Starts true, unlike ChartPosition's CloseEnabled, which starts false; it stays settable
    /// after construction.
    /// </summary>
    public bool CloseEnabled { get; set; } = true;

    public ChartOrder(long orderId, OrderId stopOrderId, OrderId limitOrderId, MarketId marketId, string marketName, decimal quantity, Direction direction,
        decimal triggerPrice, OrderV2Type typeId, Guid? transactionId, OrderStatus? orderStatus, long? parentOrderId = null,
        OrderV2Type? parentOrderType = null)
    {
        MarketId = marketId;
        MarketName = marketName;
        Quantity = quantity;
        Direction = direction;
        TriggerPrice = triggerPrice;
        TransactionId = transactionId;
        // Stored as the OrderV2Type integer value; compare it against that enum's values when
        // reading it.
        TypeId = (int)typeId;
        ParentOrderId = parentOrderId;
        // A null parent type stays null rather than being converted to a number.
        ParentOrderType = parentOrderType is null ? null : (int)(OrderV2Type)parentOrderType;
        OrderId = orderId;
        // A null stop or limit id is replaced with NotSet, so readers get NotSet instead of null.
        StopOrderId = stopOrderId ?? global::SOLRIRO.Shared.Abstractions.Values.OrderId.NotSet;
        LimitOrderId = limitOrderId ?? global::SOLRIRO.Shared.Abstractions.Values.OrderId.NotSet;

        OrderStatus = orderStatus;
    }

    public long OrderId { get; }
    public OrderId StopOrderId { get; }
    public OrderId LimitOrderId { get; }
    public MarketId MarketId { get; }
    public string MarketName { get; }
    public decimal Quantity { get; }
    public Direction Direction { get; }
    public decimal TriggerPrice { get; }
    public int TypeId { get; }
    public long? ParentOrderId { get; }
    public int? ParentOrderType { get; }
    public Guid? TransactionId { get; }
    public OrderStatus? OrderStatus { get; }
}
