/*
 * Converts domain orders into chart orders for drawing. ToChartOrders walks a list of orders and
 * skips those of type Components. It emits each remaining order, followed by its stop and limit
 * child orders. The children go through ToChartOrder with the parent's id and type, so the chart
 * can link them back to the parent.
 */
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using IOrder = FenvaRex.Domain.Models.Interfaces.IOrder;

namespace SOLRIRO.Charts.DataAdapter.Extensions;

public static class OrderExtensions
{
    /// <summary>
    /// Returns null only for a null order. The optional arguments let a caller mark the result as a
    /// child of another order and override its quantity. With no override, the order's own quantity
    /// is used, and a missing trigger price becomes 0.
    /// </summary>
    public static IChartOrder? ToChartOrder(this IOrder? order, long? parentId = null, OrderV2Type? parentOrderType = null, decimal? quantity = null)
    {
        if (order == null)
        {
            return null;
        }

        return new ChartOrder(
                              order.OrderId,
                              order.StopOrder != null ? new SOLRIRO.Shared.Abstractions.Values.OrderId(order.StopOrder.OrderId) : null,
                              order.LimitOrder != null ? new SOLRIRO.Shared.Abstractions.Values.OrderId(order.LimitOrder.OrderId) : null,
                              order.Market.Id,
                              order.Market.Name,
                              quantity ?? order.Quantity.Value,
                              order.Direction,
                              order.UnderlyingTriggerPrice ?? 0m,
                              order.Type,
                              order.TransactionId,
                              order.OrderStatus,
                              parentId,
                              parentOrderType);
    }

    public static IList<IChartOrder> ToChartOrders(this IList<IOrder>? orders)
    {
        // A new list is built even for null or empty input, so callers may append to the result.
        var chartOrders = new List<IChartOrder>();
        if (orders == null || !orders.Any())
        {
            return chartOrders;
        }
        
        foreach (var order in orders)
        {
            if (order.Type != OrderV2Type.Components)
            {
                chartOrders.Add(order.ToChartOrder());

                if (order.StopOrder != null)
                {
                    chartOrders.Add(order.StopOrder.ToChartOrder(order.OrderId, order.Type));
                }

                if (order.LimitOrder != null)
                {
                    chartOrders.Add(order.LimitOrder.ToChartOrder(order.OrderId, order.Type));
                }
            }
        }

        return chartOrders;
    }
}
