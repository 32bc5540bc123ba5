/*
 * Represents one open position for a chart and implements IChartPosition. Identity, market, size,
 * direction, price and creation time are fixed at construction. Unrealized and CloseEnabled stay
 * settable for later updates.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Values;
using Newtonsoft.Json;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Values;

namespace SOLRIRO.Charts.Contracts.Models;

public class ChartPosition : IChartPosition
{
    public ChartPosition(long orderId, OrderId stopOrderId, OrderId limitOrderId, MarketId marketId, string marketName, decimal quantity, Direction direction,
        decimal? unrealized, decimal price, DateTime createdAt, decimal? koLevel = null)
    {
        OrderId = orderId;
        // As in ChartOrder, missing stop or limit ids become NotSet.
        StopOrderId = stopOrderId ?? global::SOLRIRO.Shared.Abstractions.Values.OrderId.NotSet;
        LimitOrderId = limitOrderId ?? global::SOLRIRO.Shared.Abstractions.Values.OrderId.NotSet;
        MarketId = marketId;
        MarketName = marketName;
        Quantity = quantity;
        Direction = direction;
        Unrealized = unrealized;
        Price = price;
        CreatedAt = createdAt;
        KoLevel = koLevel;
    }

    public long OrderId { get; }

    public OrderId StopOrderId { get; }

    public OrderId LimitOrderId { get; }

    public MarketId MarketId { get; }

    public string MarketName { get; }

    public decimal Quantity { get; }

    public Direction Direction { get; }

    /// <summary>
    /// While Unrealized is null, Newtonsoft.Json leaves its key out of the output instead of
    /// writing null.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public decimal? Unrealized { get; set; }

    public decimal Price { get; }
    /// <summary>
    /// This property has no initializer, so it starts false until a caller sets it.
    /// </summary>
    public bool CloseEnabled { get; set; }
    public DateTime CreatedAt { get; }
    /// <summary>
    /// KoLevel stays null unless the caller passes a value.
    /// </summary>
    public decimal? KoLevel { get; }
}
