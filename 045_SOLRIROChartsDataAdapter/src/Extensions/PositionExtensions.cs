/*
 * Converts open positions into chart positions and collects the stop and limit orders attached to
 * them as chart orders. Profit and loss is not read from the position. It is looked up through a
 * caller-supplied function keyed by the position id, so the caller decides where it comes from.
 * Null or empty input yields ChartData's empty collections instead of new lists.
 */
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Values;

namespace SOLRIRO.Charts.DataAdapter.Extensions;

public static class PositionExtensions
{
    public static IList<IChartPosition> ToChartPositions(this IList<IPosition>? positions, Func<PositionId, Money?>? pnlProvider)
    {
        if (positions == null || !positions.Any())
        {
            return ChartData.EmptyPositions;
        }
        return positions.Select(position => position.ToChartPosition(pnlProvider)).ToList();
    }

    public static IList<IChartOrder> GetAssociatedOrders(this IList<IPosition>? positions)
    {
        if (positions == null || !positions.Any())
        {
            return ChartData.EmptyOrders;
        }
        return positions.SelectMany(position => position.GetAssociatedOrders()).ToList();
    }
    
    /// <summary>
    /// Adds the stop order before the limit order, each tagged with the position's order id as
    /// parent. Unlike child orders in ToChartOrders, no parent order type is passed, so it stays
    /// null.
    /// </summary>
    public static IList<IChartOrder> GetAssociatedOrders(this IPosition? position)
    {
        if (position == null)
        {
            return ChartData.EmptyOrders;
        }

        var orders = new List<IChartOrder>();

        if (position.StopOrder != null)
        {
            orders.Add(position.StopOrder.ToChartOrder(position.OrderId));
        }

        if (position.LimitOrder != null)
        {
            orders.Add(position.LimitOrder.ToChartOrder(position.OrderId));
        }

        return orders;
    }
    
    public static IChartPosition? ToChartPosition(this IPosition? position, Func<PositionId, Money?>? pnlProvider)
    {
        if (position == null)
        {
            return null;
        }

        // The position id is built from the order id. With no provider, pnl stays null and the
        // chart position gets no profit and loss value.
        var pnl = pnlProvider?.Invoke(new PositionId(position.OrderId));

        // Knockout markets show the position's own direction, and all other markets show the
        // direction on the underlying.
        var direction = position.Market.IsKnockout
                            ? position.Direction
                            : position.UnderlyingDirection;

        return new ChartPosition(
                                 position.OrderId,
                                 position.StopOrder != null ? new SOLRIRO.Shared.Abstractions.Values.OrderId(position.StopOrder.OrderId) : null,
                                 position.LimitOrder != null ? new SOLRIRO.Shared.Abstractions.Values.OrderId(position.LimitOrder.OrderId) : null,
                                 position.Market.Id,
                                 position.Market.Name,
                                 position.Quantity.Value,
                                 direction,
                                 pnl == null ? null : pnl.Value,
                                 position.UnderlyingPrice.Value,
                                 position.CreatedAt,
                                 position.KnockoutLevel);
    }
}
