/*
 * Declares the identity, market, quantity and direction shared by chart orders and chart
 * positions, both of which extend this interface.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Values;
using SOLRIRO.Shared.Abstractions.Values;

namespace SOLRIRO.Charts.Contracts.Models.Interfaces
{
    public interface IChartOrderBase
    {
        long OrderId { get; }

        OrderId StopOrderId { get; }

        OrderId LimitOrderId { get; }

        string MarketName { get; }

        MarketId MarketId { get; }

        decimal Quantity { get; }

        Direction Direction { get; }
    }
}
