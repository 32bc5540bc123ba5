/*
 * Builds chart transaction display settings for the full-screen and simple charts from flags saved
 * in chart storage, with take-profit and stop-loss display chosen per call.
 */
using FenvaRex.Mobile.Core.Models.Chart;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using SOLRIRO.Charts.Application.Storages;

namespace SOLRIRO.Charts.Application.Factories
{
    public class ChartTransactionsSettingsFactory : IChartTransactionsSettingsFactory
    {
        private readonly IChartsStorage _chartsStorage;

        public ChartTransactionsSettingsFactory(IChartsStorage chartsStorage)
        {
            _chartsStorage = chartsStorage;
        }

        /// <summary>
        /// Storage is read on every call, so changed flags take effect on the next call; arguments
        /// go to ChartTransactionsSettings in the order orders, positions, net positions, then the
        /// two take-profit and stop-loss flags.
        /// </summary>
        public IChartTransactionsSettings GetForFullScreenChart(
            bool showTakeProfitAndStopLossForPositions = true,
            bool showTakeProfitAndStopLossForOrders = false)
        {
            return new ChartTransactionsSettings(
                _chartsStorage.FullScreenChartShowOrders,
                _chartsStorage.FullScreenChartShowPositions,
                _chartsStorage.FullScreenChartShowNetPositions,
                showTakeProfitAndStopLossForPositions,
                showTakeProfitAndStopLossForOrders);
        }

        /// <summary>
        /// Same as the full-screen variant but reads the simple chart's stored flags.
        /// </summary>
        public IChartTransactionsSettings GetForSimpleChart(
            bool showTakeProfitAndStopLossForPositions = true,
            bool showTakeProfitAndStopLossForOrders = false)
        {
            return new ChartTransactionsSettings(
                _chartsStorage.SimpleChartShowOrders,
                _chartsStorage.SimpleChartShowPositions,
                _chartsStorage.SimpleChartShowNetPositions,
                showTakeProfitAndStopLossForPositions,
                showTakeProfitAndStopLossForOrders);
        }
    }
}
