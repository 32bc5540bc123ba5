/*
 * Drives the full-size market chart. OnAttached recreates the settings-save timer, wires chart
 * interval, style, indicator and moving average handlers, and subscribes to market price changes
 * and to updates from the open position and active order pools. OnDetached removes those three
 * subscriptions and discards the timer. Style changes reported by the chart's script restart the
 * timer, whose elapsed callback runs the optimized chart settings update. Interval changes that
 * parse as a time frame are saved as the default, and the chart-loaded callback waits on
 * ChartLoadedTaskSource before asking the chart to recalculate its bars.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Timers;
using FenvaRex.Domain;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Domain.Helpers.Interfaces;
using FenvaRex.Domain.MarketsStreaming.Snapshot.Interfaces;
using FenvaRex.Domain.MarketsStreaming.Streamer.Interfaces.Argument;
using FenvaRex.Domain.Models.Charts;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Interfaces;
using FenvaRex.Mobile.Core.Commands.Charts.Indicators.Interfaces;
using FenvaRex.Mobile.Core.Commands.Charts.MovingAverages.Interfaces;
using FenvaRex.Mobile.Core.Contexts.Interfaces;
using FenvaRex.Mobile.Core.Converters.Formatters.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Errors;
using FenvaRex.Mobile.Core.Mappers.Abstractions;
using FenvaRex.Mobile.Core.Mappers.Interfaces;
using FenvaRex.Mobile.Core.Messages.Menu.Interfaces;
using FenvaRex.Mobile.Core.Models.Chart;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.Navigation.Event.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.PresentationObjects.Filters.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Markets.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.MessageBox.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Prices;
using FenvaRex.Mobile.Core.PresentationObjects.Prices.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Errors.Handlers.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.Services.Notification.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.MovingAverages.Interfaces;
using FenvaRex.Mobile.Shared.Abstractions.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Bootstrapper.Interfaces;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Timers;
using Mapster;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.ViewModels.Charts
{
    public class MarketExtendedChartViewModel : MarketChartViewModelBase, IMarketExtendedChartViewModel
    {
        private readonly IUpdateOptimizedChartSettingsAction _updateOptimizedChartSettingsAction;
        private readonly IProcessChartLayoutUpdateAction _processChartLayoutUpdateAction;
        private readonly IMarketExtendedChartPrepareAction _marketExtendedChartPrepareAction;
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly IActiveOrdersPool _activeOrdersPool;
        private readonly IPerformanceKPIService _performanceKpiService;
        private readonly ITimeSpanProvider _timeSpanProvider;
        private readonly ITimerWrapperFactory _timerWrapperFactory;
        /// <summary>
        /// Null while detached; StyleChanged uses null-conditional calls, so it does nothing until
        /// OnAttached creates the timer again.
        /// </summary>
        private ITimerWrapper _updateOptimizedChartSettingsTimer;

        /// <summary>
        /// Completed by whoever holds ChartLoadedTaskSource; the chart-loaded handler waits for it
        /// before recalculating bars, and as a one-shot source it stays completed for any later
        /// loads.
        /// </summary>
        private readonly TaskCompletionSource<bool> _chartLoadedTaskSource = new TaskCompletionSource<bool>();
        private bool _isChartLayoutConsumedProperly = true;

        public TaskCompletionSource<bool> ChartLoadedTaskSource
        {
            get
            {
                return _chartLoadedTaskSource;
            }
        }

        public override bool IsPickerVisible
        {
            get
            {
                return false;
            }
        }

        public override ChartSize ChartSize
        {
            get
            {
                return ChartSize.Extended;
            }
        }

        public bool IsChartLayoutConsumedProperly
        {
            set
            {
                _isChartLayoutConsumedProperly = value;
            }
        }

        /// <summary>
        /// A fresh settings object is built by invoking the factory's expanded creator on every
        /// read.
        /// </summary>
        public override IChartTransactionsSettings ChartTransactionsSettings
        {
            get
            {
                return ChartTransactionsSettingsFactory.CreateExpanded()
                    .Invoke();
            }
        }

        protected override bool IsAbleToRefreshTransactionsOnChart
        {
            get
            {
                // The extended chart always allows refreshing transactions, whereas the simple
                // chart checks for open positions or orders.
                return true;
            }
        }

        public override void OnAttached()
        {
            // Clearing first stops a timer left over from an earlier attach before a new one
            // replaces it.
            ClearUpdateOptimizedChartSettingsTimer();
            InitializeSaveChartSettingsTimer();

            InitializeChartIntervalChangedHandlers();
            InitializeChartStyleChangedHandlers();
            InitializeChartIndicatorInvokedHandlers();
            InitializeChartMovingAveragesInvokedHandlers();

            // Each of these subscriptions is removed in OnDetached using the same method groups.
            MarketUpdateModel.MarketUpdated += MarketUpdated;
            _openPositionsPool.IncomingDataAvailable += OnPositionAndOrdersUpdated;
            _activeOrdersPool.IncomingDataAvailable += OnPositionAndOrdersUpdated;
        }

        public override void OnDetached()
        {
            MarketUpdateModel.MarketUpdated -= MarketUpdated;
            _openPositionsPool.IncomingDataAvailable -= OnPositionAndOrdersUpdated;
            _activeOrdersPool.IncomingDataAvailable -= OnPositionAndOrdersUpdated;

            ClearUpdateOptimizedChartSettingsTimer();
        }

        protected override void InitializeJavaScriptEventHandlers()
        {
            async Task OnChartLoadedAsync()
            {
                await
                    ChartLoadedTaskSource.Task.ConfigureAwait(false);
                // Because of ConfigureAwait(false), this call may run off the captured context
                // once the source completes; the returned string is passed to
                // NotifyJsFunctionsErrors.
                string result = ExecuteFunction(ChartFunctions.RecalculateChartBars);
                await
                    NotifyJsFunctionsErrors(result, CommonErrors.NotifyChartLibraryErrorOccured)
                    .ConfigureAwait(false);
            }

            // The script callback ignores its argument and starts the wait-then-recalculate work
            // without blocking the caller.
            JSFunctionsHandler.ChartLoadedHandler = _ => OnChartLoadedAsync().SafeFireAndForget();
            JSFunctionsHandler.StyleChangedHandler = StyleChanged;
            JSFunctionsHandler.IntervalChangedHandler = IntervalChanged;
        }

        protected override void IntervalChanged(string interval)
        {
            base.IntervalChanged(interval);

            TimeFrame timeFrame;
            // Enum.TryParse accepts a member name or a numeric string; anything else leaves the
            // saved default unchanged, while a successful parse is written and saved at once.
            bool isParsed = Enum.TryParse(interval, out timeFrame);
            if (isParsed)
            {
                _credentialsService.CredentialsSettings.DefaultTimeFrame = timeFrame;
                _credentialsService.Save();
            }
        }

        private void StyleChanged(string chartSettings)
        {
            // Null or empty style payloads are ignored and do not touch the timer.
            if (string.IsNullOrEmpty(chartSettings))
                return;

            // Stop then Start restarts the timer on each non-empty style payload, so the settings
            // update runs from the timer's elapsed callback rather than inline.
            _updateOptimizedChartSettingsTimer?.Stop();
            _updateOptimizedChartSettingsTimer?.Start();
        }

        private void InitializeSaveChartSettingsTimer()
            => _updateOptimizedChartSettingsTimer = _timerWrapperFactory.Create(UpdateOptimizedChartSettings);

        /// <summary>
        /// Adapts the timer's elapsed-event signature to the parameterless update.
        /// </summary>
        private void UpdateOptimizedChartSettings(
            object sender,
            ElapsedEventArgs e
        ) => UpdateOptimizedChartSettings();

        private void UpdateOptimizedChartSettings() => _updateOptimizedChartSettingsAction.Execute();

        private async void MarketUpdated(
            object sender,
            PriceChange e
        ) {
            // The changed market is looked up by the id carried in the price change before the
            // prepare action runs; as async void, any exception here never reaches the event
            // raiser.
            IMarket market = _instrumentService.FindMarket(e.MarketId);
            await _marketExtendedChartPrepareAction.Execute(market);
        }

        private async void OnPositionAndOrdersUpdated(
            object sender,
            EventArgs e
        ) => await
              PrepareDataForSimpleMarketRowPoWithUpdateFromAndSaveToCacheAsync(
                  _processMarketRowListAction.CurrentlyHandledMarkets);

        /// <summary>
        /// Stops the timer, then drops the reference so that StyleChanged's null checks turn it
        /// into a no-op.
        /// </summary>
        private void ClearUpdateOptimizedChartSettingsTimer()
        {
            _updateOptimizedChartSettingsTimer?.Stop();
            _updateOptimizedChartSettingsTimer = null;
        }
    }
}
