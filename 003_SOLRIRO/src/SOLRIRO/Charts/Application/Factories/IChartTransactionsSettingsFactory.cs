/*
 * Builds the transaction display settings for the full screen and simple charts; by default,
 * take-profit and stop-loss orders are shown for positions but not for orders.
 */
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;

namespace SOLRIRO.Charts.Application.Factories
{
    public interface IChartTransactionsSettingsFactory
    {
        IChartTransactionsSettings GetForFullScreenChart(bool showTakeProfitAndStopLossForPositions = true, bool showTakeProfitAndStopLossForOrders = false);
        IChartTransactionsSettings GetForSimpleChart(bool showTakeProfitAndStopLossForPositions = true, bool showTakeProfitAndStopLossForOrders = false);
    }
}
