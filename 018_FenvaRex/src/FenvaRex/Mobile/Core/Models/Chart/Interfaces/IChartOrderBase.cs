/*
 * Members shared by chart orders and chart positions: ids, market, quantity and direction.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Mobile.Core.Models.Chart.Interfaces
{
    public interface IChartOrderBase
    {
        long OrderId { get; }
        string MarketName { get; }
        int MarketId { get; }
        decimal Quantity { get; }
        Direction Direction { get; }
    }
}
