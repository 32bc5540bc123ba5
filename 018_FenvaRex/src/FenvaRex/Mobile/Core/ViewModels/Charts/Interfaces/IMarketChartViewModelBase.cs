/*
 * Declares the contract shared by market chart view models. It covers the market, the chart data
 * and the chosen interval, a web view loaded from a URL with its loading state, and the chart
 * settings before and after editing. It also covers whether take-profit and stop-loss lines show
 * for orders and positions, JavaScript evaluation requests, and commands to change the interval or
 * close to root.
 */
namespace FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces
{
    using FenvaRex.Domain.Models.Interfaces;
    using FenvaRex.Mobile.Core.Common;
    using FenvaRex.Mobile.Core.Common.Interfaces;
    using FenvaRex.Mobile.Core.Enums.Chart;
    using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
    using FenvaRex.Mobile.Core.PresentationObjects.Charts;
    using MvvmCross.Commands;
    using SOLRIRO.Charts.Contracts.Models.Interfaces;

    public interface IMarketChartViewModelBase
    {
        /// <summary>
        /// Raised with an int argument when closing a trade is requested from the chart.
        /// </summary>
        event EventHandler<int> CloseTradeRequested;

        IMarket Market { get; }

        IChartData ChartData { get; set; }

        IntervalPO CurrentChartIntervalKey { get; set; }

        ICiObservableCollection<IntervalPO> Intervals { get; }

        string Url { get; set; }

        bool IsWebViewVisible { get; set; }

        ChartLoadingState ChartLoadingState { get; set; }

        string OriginalChartSettings { get; set; }

        string UpdatedChartSettings { get; set; }

        IChartTransactionsSettings ChartTransactionsSettings { get; }

        bool ShouldShowTakeProfitAndStopLossForOrders { get; set; }

        bool ShouldShowTakeProfitAndStopLossForPositions { get; set; }

        ICiInteraction<string> EvaluateJavaScriptInteraction { get; }

        IMvxAsyncCommand CloseToRootCommand { get; }

        IMvxAsyncCommand<IntervalPO> SetChartIntervalCommand { get; }

        /// <summary>
        /// Closes the transaction with the given id and reports success as a bool. The source
        /// defaults to the enum's zero value.
        /// </summary>
        Task<bool> CloseTransaction(int id, CloseChartOrderSource chartOrderSource = default);

        /// <summary>
        /// Attempts to reload the chart for the given market.
        /// </summary>
        Task TryReloadChart(IMarket market);

        void Clear();

        void SetBlankPage();
    }
}
