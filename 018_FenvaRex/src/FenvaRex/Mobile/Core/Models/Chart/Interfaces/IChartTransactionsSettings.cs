/*
 * Read-only flags choosing which transactions a chart shows, including take-profit and stop-loss
 * for positions and for orders.
 */
namespace FenvaRex.Mobile.Core.Models.Chart.Interfaces
{
    public interface IChartTransactionsSettings
    {
        bool ShowPositions { get; }
        bool ShowNetPositions { get; }
        bool ShowOrders { get; }
        bool ShowTakeProfitAndStopLossForPositions { get; }
        bool ShowTakeProfitAndStopLossForOrders { get; }
    }
}
