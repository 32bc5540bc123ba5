/*
 * Chart presentation object for the market details screen, built on ChartContainerPO with a data
 * adapter chosen by its factory. Initialize runs the base setup first, then attaches the adapter's
 * observers and schedules a chart update. Cleanup runs the base cleanup, detaches those observers
 * and asks the messenger to dismiss a fixed set of snackbars. Closing a trade from the chart goes
 * to the chart view model without being awaited. Take-profit and stop-loss levels are shown for
 * positions but not for orders.
 */
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using MvvmCross.Plugin.Messenger;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using _ChartSize = FenvaRex.Mobile.Core.Enums.Chart.ChartSize;

namespace SOLRIRO.MarketOverview.Application.PresentationObjects {
    public class MarketDetailsChartPO : ChartContainerPO, IMarketDetailsChartPO {
        #region Members

        private readonly IChartDataAdapter _chartDataAdapter;
        private readonly IMvxMessenger _messenger;
        /// <summary>
        /// This property has an expression body, so every read builds a new array; these keys are
        /// the snackbars dismissed when the chart is cleaned up.
        /// </summary>
        private static string[] SnackbarsToDismiss => new[] {
            "CloseChartTradeError",
            "OrderHasBeenCancelled",
            "OrderV2HasBeenCancelled",
            "PositionClosedSuccessfully",
            "QuickClosePositionMarketCloseError"
        };

        #endregion

        #region Constructors
        
        public MarketDetailsChartPO(
            _ChartSize chartSize,
            IChartDataAdapter chartDataAdapter,
            IMarketChartService marketChartService,
            IChartViewModelLocator chartViewModelLocator,
            IMvxMessenger messenger
        )
            : base(
                chartSize,
                marketChartService,
                chartViewModelLocator
            ) {
            _chartDataAdapter = chartDataAdapter;
            _messenger = messenger;
            
            // The base container calls CloseChartTrade with a transaction id when a trade is
            // closed from the chart.
            SetCloseTradeAction(CloseChartTrade);

            MarketChartViewModel.ShouldShowTakeProfitAndStopLossForPositions = true;
            MarketChartViewModel.ShouldShowTakeProfitAndStopLossForOrders = false;
        }

        #endregion
        #region Properties

        /// <summary>
        /// The null-forgiving operator only silences nullable warnings; the factory assigns Market
        /// right after construction.
        /// </summary>
        public override IMarket Market => base.Market!;

        #endregion

        #region Methods

        public override void Initialize() {
            base.Initialize();

            // Observers are attached after the base setup, and the first update is scheduled only
            // once they are in place.
            _chartDataAdapter.AttachObservers();
            _chartDataAdapter.ScheduleChartUpdate();
        }

        public override void Cleanup() {
            base.Cleanup();
            
            // Detaching here pairs with AttachObservers in Initialize.
            _chartDataAdapter.DetachObservers();
            RequestDismissingSnackbars();
        }

        private void RequestDismissingSnackbars() {
            _messenger.RequestDismissingSnackbar(this, SnackbarsToDismiss);
        }

        /// <summary>
        /// The task from CloseTransaction is not awaited; FireAndForget lets this callback return
        /// at once.
        /// </summary>
        private void CloseChartTrade(int transactionId) => MarketChartViewModel.CloseTransaction(transactionId).FireAndForget();
        #endregion

    }
}
