/*
 * Keeps the state behind a market chart shown in an embedded web page and draws the user's orders
 * and positions onto it. Chart data changes, chart-loaded events from the page and explicit
 * triggers all push into one sampled subject, which throttles redraws to at most one per 200 ms
 * and runs them off the calling thread. The redraws use a cancellation token that attaching renews
 * and detaching cancels. Initialize must run before the page events and the interval list are
 * usable; its one-time part is guarded by a flag set once the handlers are registered. Subclasses
 * supply the transaction settings, chart size and whether a redraw is allowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Adding.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Messenger.Observers;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Messenger.Observers.ViewModels;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.ViewModels;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Presenters.Hints;
using SOLRIRO.Charts.Application.Actions.Closing.Interfaces;
using SOLRIRO.Charts.Application.ActionsParams;
using SOLRIRO.Charts.Application.Commands;
using SOLRIRO.Charts.Application.Factories;
using SOLRIRO.Charts.Application.Services.Interfaces;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Extensions;
using SOLRIRO.Shared.Abstractions.Values;

namespace SOLRIRO.Charts.Application.ViewModels
{
    public abstract class MarketChartViewModelBase : IMarketChartViewModelBase, IBusyHandler, INotifyPropertyChanged, IConnectionChangedReceiver, IApplicationStateChanged
    {
        /// <summary>
        /// Observers stored on the first Initialize, so that StartObservers, StopObservers and
        /// Clear act on the same instances.
        /// </summary>
        private readonly List<IMessageObserver> _observers = new();
        private readonly IAddOrdersAndPositionsOnChartAction _addOrdersAndPositionsOnChartAction;
        private readonly IMarketChartSetIntervalCommandBuilder _marketChartSetIntervalCommandBuilder;
        private readonly IMvxMainThreadAsyncDispatcher _mainThreadAsyncDispatcher;
        private readonly IUpdateChartParameterStateAction _updateChartParameterStateAction;
        private readonly IMvxMessenger _messenger;
        private readonly IExtendedMvxNavigationService _navigationService;
        private readonly IDisposable _refreshChartSubscription;
        private readonly Subject<Unit> _refreshChartSubject = new Subject<Unit>();

        private readonly ICloseChartTradeAction _closeChartTradeAction;
        private readonly ICloseChartPositionAction _closeChartPositionAction;
        private readonly ICloseChartOrderAction _closeChartOrderAction;

        private bool _isAttached;

        /// <summary>
        /// Renewed on each attach and cancelled on detach; a redraw run while detached gets the
        /// already-cancelled token, because it is only recreated here when null.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private IMvxAsyncCommand<IntervalPO> _setChartIntervalCommand;
        private IMvxAsyncCommand _closeToRootCommand;

        private IChartData _chartData;
        private string _url;
        private bool _isWebViewVisible;
        private string _originalChartSettings;
        private IntervalPO _currentChartIntervalKey;
        private IMarket _market;
        private bool _shouldShowTakeProfitAndStopLossForOrders;
        private bool _shouldShowTakeProfitAndStopLossForPositions;
        private string _updatedChartSettings;
        private ChartLoadingState _chartLoadingState;
        private bool _isBusy;
        private string _busyLabel;
        private bool _chartJavaScriptInteractionInitialized;
        private IDictionary<string, Action<string>> _javaScriptEventHandlers = new Dictionary<string, Action<string>>();

        /// <summary>
        /// Maps event names sent by the chart page to handlers; the setter compares by reference,
        /// so assigning the same dictionary raises no change.
        /// </summary>
        public IDictionary<string, Action<string>> JavaScriptEventHandlers
        {
            get => _javaScriptEventHandlers;
            protected set
            {
                if (Equals(_javaScriptEventHandlers, value))
                    return;

                _javaScriptEventHandlers = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raised on the main thread with the numeric id parsed from a closeTrade or cancelOrder
        /// page event.
        /// </summary>
        public event EventHandler<int> CloseTradeRequested;

        protected MarketChartViewModelBase(IAddOrdersAndPositionsOnChartAction addOrdersAndPositionsOnChartAction,
            IChartTransactionsSettingsFactory chartTransactionsSettingsFactory,
            IMarketChartSetIntervalCommandBuilder marketChartSetIntervalCommandBuilder,
            ICloseChartTradeAction closeChartTradeAction,
            ICloseChartPositionAction closeChartPositionAction,
            ICloseChartOrderAction closeChartOrderAction,
            IChartsScriptsInteractor chartsScriptsInteractor,
            IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher,
            IUpdateChartParameterStateAction updateChartParameterStateAction,
            IMvxMessenger messenger,
            IExtendedMvxNavigationService navigationService,
            IScheduler scheduler)
        {
            // Each action is bound to this view model as its data context; the close actions are
            // also tagged as user actions before being stored.
            _addOrdersAndPositionsOnChartAction = addOrdersAndPositionsOnChartAction.AttachDataContext(this);
            ChartTransactionsSettingsFactory = chartTransactionsSettingsFactory;
            _marketChartSetIntervalCommandBuilder = marketChartSetIntervalCommandBuilder;
            _mainThreadAsyncDispatcher = mainThreadAsyncDispatcher;
            _updateChartParameterStateAction = updateChartParameterStateAction;
            _messenger = messenger;
            _navigationService = navigationService;
            // A null scheduler falls back to the task pool for the sampling timer.
            scheduler ??= TaskPoolScheduler.Default;
            ChartsScriptsInteractor = chartsScriptsInteractor;

            _closeChartTradeAction = closeChartTradeAction.AttachDataContext(this).AttachActionSource(ActionSource.UserAction);
            _closeChartPositionAction = closeChartPositionAction.AttachDataContext(this).AttachActionSource(ActionSource.UserAction);
            _closeChartOrderAction = closeChartOrderAction.AttachDataContext(this).AttachActionSource(ActionSource.UserAction);

            // Sample emits only the latest trigger per 200 ms window and nothing for an empty
            // window, so five TriggerRefresh calls within 150 ms produce a single redraw at the
            // end of that window. The redraw then runs on the default scheduler, away from the
            // caller.
            _refreshChartSubscription = _refreshChartSubject
                .Sample(TimeSpan.FromMilliseconds(200), scheduler)
                .ObserveOn(Scheduler.Default)
                .DoAsync(_ => RefreshTransactionsOnChartInner())
                .Subscribe();
        }

        /// <summary>
        /// Filled in Initialize with one entry per TimeFrame value.
        /// </summary>
        public ICiObservableCollection<IntervalPO> Intervals { get; } = new CiObservableCollection<IntervalPO>();
        /// <summary>
        /// Each raise carries a script string for the web view to evaluate, as used by
        /// ClearTransactionsFromChart.
        /// </summary>
        public ICiInteraction<string> EvaluateJavaScriptInteraction { get; } = new CiInteraction<string>();
        public ICiInteraction ReloadChartInteraction { get; } = new CiInteraction();

        public string Url
        {
            get => _url;
            set
            {
                if (string.Equals(_url, value, StringComparison.Ordinal))
                    return;

                _url = value;
                OnPropertyChanged();
            }
        }

        public bool IsWebViewVisible
        {
            get => _isWebViewVisible;
            set
            {
                if (_isWebViewVisible == value)
                    return;

                _isWebViewVisible = value;
                OnPropertyChanged();
            }
        }

        public string OriginalChartSettings
        {
            get => _originalChartSettings;
            set
            {
                if (string.Equals(_originalChartSettings, value, StringComparison.Ordinal))
                    return;

                _originalChartSettings = value;
                OnPropertyChanged();
            }
        }

        public IChartData ChartData
        {
            // Reads never return null: a null backing field is replaced with ChartData.Empty on
            // first read.
            get => _chartData ??= SOLRIRO.Charts.Contracts.Models.ChartData.Empty;
            set
            {
                if (Equals(_chartData, value))
                    return;

                _chartData = value;
                OnPropertyChanged();

                // The ChartData getter here yields Empty when the field is null, so both null and
                // Empty wipe the drawn orders and positions before the redraw is queued.
                if (value is null || ChartData == SOLRIRO.Charts.Contracts.Models.ChartData.Empty)
                {
                    ClearTransactionsFromChart();
                }

                // A redraw is queued for every real change, including a reset to empty, so the
                // chart repopulates once new data is available.
                TriggerRefresh();
            }
        }

        public IntervalPO CurrentChartIntervalKey
        {
            get => _currentChartIntervalKey;
            set
            {
                if (Equals(_currentChartIntervalKey, value))
                    return;

                _currentChartIntervalKey = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Built once on first access and cached, bound to this view model as a user action.
        /// </summary>
        public IMvxAsyncCommand<IntervalPO> SetChartIntervalCommand => _setChartIntervalCommand ??= _marketChartSetIntervalCommandBuilder
            .AttachDataContext(this)
            .AttachActionSource(ActionSource.UserAction)
            .BuildCommand();

        /// <summary>
        /// Pops the navigation stack back to its root presentation.
        /// </summary>
        public IMvxAsyncCommand CloseToRootCommand => _closeToRootCommand ??= new MvxAsyncCommand(async () =>
        {
            await _navigationService.ChangePresentation(new MvxPopToRootPresentationHint(true));
            return;
        });

        public IMarket Market
        {
            get => _market;
            private set
            {
                if (Equals(_market, value))
                    return;

                _market = value;
                OnPropertyChanged();
            }
        }

        public virtual bool IsPickerVisible => true;

        public bool ShouldShowTakeProfitAndStopLossForOrders
        {
            get => _shouldShowTakeProfitAndStopLossForOrders;
            set
            {
                if (_shouldShowTakeProfitAndStopLossForOrders == value)
                    return;

                _shouldShowTakeProfitAndStopLossForOrders = value;
                OnPropertyChanged();
            }
        }

        public bool ShouldShowTakeProfitAndStopLossForPositions
        {
            get => _shouldShowTakeProfitAndStopLossForPositions;
            set
            {
                if (_shouldShowTakeProfitAndStopLossForPositions == value)
                    return;

                _shouldShowTakeProfitAndStopLossForPositions = value;
                OnPropertyChanged();
            }
        }

        public string UpdatedChartSettings
        {
            get => _updatedChartSettings;
            set
            {
                if (string.Equals(_updatedChartSettings, value, StringComparison.Ordinal))
                    return;

                _updatedChartSettings = value;
                OnPropertyChanged();
            }
        }

        public virtual ChartLoadingState ChartLoadingState
        {
            get => _chartLoadingState;
            set
            {
                if (_chartLoadingState == value)
                    return;

                _chartLoadingState = value;
                OnPropertyChanged();
            }
        }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (_isBusy == value)
                    return;

                _isBusy = value;
                OnPropertyChanged();
            }
        }

        public string BusyLabel
        {
            get => _busyLabel;
            set
            {
                if (string.Equals(_busyLabel, value, StringComparison.Ordinal))
                    return;

                _busyLabel = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Passed to the orders-and-positions action on every redraw.
        /// </summary>
        public abstract IChartTransactionsSettings ChartTransactionsSettings { get; }

        public abstract ChartSize ChartSize { get; }

        protected IChartsScriptsInteractor ChartsScriptsInteractor { get; }

        protected IChartTransactionsSettingsFactory ChartTransactionsSettingsFactory { get; }

        /// <summary>
        /// Set only at the end of InitializeJavaScriptEventHandlers and checked by Initialize, so
        /// the one-time setup runs once per instance.
        /// </summary>
        protected bool ChartJavaScriptInteractionInitialized
        {
            get => _chartJavaScriptInteractionInitialized;
            private set
            {
                if (_chartJavaScriptInteractionInitialized == value)
                    return;

                _chartJavaScriptInteractionInitialized = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Checked at the start of each sampled redraw; when false the trigger is dropped rather
        /// than deferred.
        /// </summary>
        protected abstract bool IsAbleToRefreshTransactionsOnChart { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Closes the given chart positions through the position-closing action; the flag tells it
        /// whether to navigate back on success.
        /// </summary>
        public Task ClosePosition(ChartPositions chartPositions, bool shouldNavigateBackOnSuccess)
        {
            var param = new CloseChartPositionParam(chartPositions, shouldNavigateBackOnSuccess);
            return _closeChartPositionAction.ExecuteGuarded(param);
        }

        /// <summary>
        /// The returned state comes from the order-closing action.
        /// </summary>
        public Task<OrderOnChartClosingState> CloseOrder(OrderId orderId, MarketId marketId, string closeOrderMessage, bool shouldNavigateBackOnSuccess)
        {
            var param = new CloseChartOrderParam(orderId, marketId, closeOrderMessage, shouldNavigateBackOnSuccess);
            return _closeChartOrderAction.ExecuteGuarded(param);
        }

        /// <summary>
        /// Only the numeric id is passed to the trade-closing action; the task's bool is that
        /// action's result.
        /// </summary>
        public Task<bool> CloseTransaction(int id, CloseChartOrderSource chartOrderSource = default)
        {
            var param = new CloseChartTradeParam(id, false);
            return _closeChartTradeAction.ExecuteGuarded(param);
        }

        /// <summary>
        /// A null market leaves everything as is. The comparison is by reference, while the Market
        /// setter uses Equals, so passing an equal but distinct market instance resets ChartData
        /// (clearing the chart and queuing a redraw) without raising a Market change.
        /// </summary>
        public virtual Task TryReloadChart(IMarket market)
        {
            if (market != null)
            {
                if (Market != market)
                    ChartData = null;
                Market = market;
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Re-runs the reload for the current market without awaiting it; with no market set the
        /// base version does nothing.
        /// </summary>
        public void OnConnectionRestored()
        {
            TryReloadChart(Market).FireAndForget();
        }

        public void OnConnectionLost()
        {
        }

        public virtual Task ApplicationStateChanged(ApplicationState state)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Detaches first so running redraws see a cancelled token, then stops the stored
        /// observers.
        /// </summary>
        public virtual void Clear()
        {
            OnDetached();
            StopObservers();
        }

        public void StartObservers()
        {
            foreach (var observer in _observers)
                observer.Start(_messenger);
        }

        public void StopObservers()
        {
            foreach (var observer in _observers)
                observer.Stop();
        }

        /// <summary>
        /// Repeated calls while attached are ignored. Cancelling any previous source before
        /// replacing it keeps a redraw started under an older token from running on as if current.
        /// </summary>
        public virtual void OnAttached()
        {
            if (_isAttached)
                return;

            _isAttached = true;

            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();

            // Re-announces these so a newly attached view picks up values set while detached.
            OnPropertyChanged(nameof(Intervals));
            OnPropertyChanged(nameof(CurrentChartIntervalKey));
        }

        /// <summary>
        /// Only cancels; the source is kept, so later redraws before the next attach run with a
        /// cancelled token.
        /// </summary>
        public virtual void OnDetached()
        {
            if (!_isAttached)
                return;

            _isAttached = false;
            _cancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// The parameter-state action runs before ChartData is reset to null, and that reset clears
        /// the chart and queues a redraw on every call. The observer, interval and handler setup
        /// after the guard runs only on the first call.
        /// </summary>
        public virtual async Task Initialize()
        {
            foreach (var observer in _observers)
                observer.Start(_messenger);

            await _updateChartParameterStateAction.ExecuteGuarded();
            ChartData = null;

            if (ChartJavaScriptInteractionInitialized)
                return;

            _observers.AddRange(GetObservers());
            StartObservers();

            // Intervals follow the declaration order of TimeFrame.
            Intervals.ReplaceWith(Enum.GetValues(typeof(TimeFrame))
                .OfType<TimeFrame>()
                .Select(x => new IntervalPO(x)));

            // Sets ChartJavaScriptInteractionInitialized, so a later Initialize returns at the
            // guard above.
            InitializeJavaScriptEventHandlers();
            OnPropertyChanged(nameof(Intervals));
        }

        /// <summary>
        /// Resets the loading state before pointing the web view at an empty page, so the view sees
        /// no loading in progress.
        /// </summary>
        public void SetBlankPage()
        {
            ChartLoadingState = ChartLoadingState.None;
            Url = "about:blank";
        }

        /// <summary>
        /// Being an iterator, each enumeration creates new observer instances; subclasses override
        /// it to add their own observers.
        /// </summary>
        protected virtual IEnumerable<IMessageObserver> GetObservers()
        {
            yield return new ConnectionChangedMessageObserver(this);
            yield return new ApplicationStateChangedMessageObserver(this);
        }

        /// <summary>
        /// Queues a redraw once the page reports its symbol as loaded, so orders and positions are
        /// drawn onto the freshly loaded chart.
        /// </summary>
        protected virtual Task OnChartLoaded()
        {
            TriggerRefresh();
            return Task.CompletedTask;
        }

        protected virtual void IntervalChanged(string interval)
        {
        }

        protected virtual void ChartStyleChanged(string type)
        {
        }

        /// <summary>
        /// Returns early once registered. Subclasses overriding this should call the base version,
        /// which sets the flag that Initialize relies on.
        /// </summary>
        protected virtual void InitializeJavaScriptEventHandlers()
        {
            if (ChartJavaScriptInteractionInitialized)
                return;

            // Null entries keep these event names in the map without a handler in this class.
            JavaScriptEventHandlers["chartLoaded"] = null;
            JavaScriptEventHandlers["symbolLoaded"] = ChartSymbolLoaded;
            JavaScriptEventHandlers["intervalChanged"] = IntervalChanged;
            JavaScriptEventHandlers["chartStyleChanged"] = ChartStyleChanged;
            JavaScriptEventHandlers["priceTypeChanged"] = null;
            // Both closing events go to the same string handler, which accepts only integer ids.
            JavaScriptEventHandlers["closeTrade"] = CloseTransaction;
            JavaScriptEventHandlers["cancelOrder"] = CloseTransaction;
            OnPropertyChanged(nameof(JavaScriptEventHandlers));

            ChartJavaScriptInteractionInitialized = true;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(
                this,
                new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The only way redraws are requested; the sampled subscription decides when they actually
        /// run.
        /// </summary>
        private void TriggerRefresh()
        {
            _refreshChartSubject.OnNext(Unit.Default);
        }

        /// <summary>
        /// Runs on the default scheduler through the sampled subscription and never directly. A
        /// source is created here if none exists yet, since a redraw can run before the first
        /// attach.
        /// </summary>
        private async Task RefreshTransactionsOnChartInner()
        {
            if (!IsAbleToRefreshTransactionsOnChart)
                return;

            _cancellationTokenSource ??= new CancellationTokenSource();
            var token = _cancellationTokenSource.Token;

            await _addOrdersAndPositionsOnChartAction.ExecuteGuarded(ChartTransactionsSettings, token);
        }

        /// <summary>
        /// The event payload is ignored; OnChartLoaded is started without awaiting, so the page
        /// callback returns at once.
        /// </summary>
        private void ChartSymbolLoaded(string param)
        {
            OnChartLoaded().FireAndForget();
        }

        /// <summary>
        /// A payload such as "42" raises CloseTradeRequested with 42 on the main thread; a
        /// non-integer payload such as "abc" or an empty one is dropped silently.
        /// </summary>
        private void CloseTransaction(string stringId)
        {
            if (!int.TryParse(stringId, out var id))
                return;

            _mainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(() =>
                CloseTradeRequested?.Invoke(this, id), true).FireAndForget();
        }

        /// <summary>
        /// Sends three scripts, each with an empty array, for example updateOrders([]), to empty
        /// the order, position and knockout position layers on the page.
        /// </summary>
        private void ClearTransactionsFromChart()
        {
            try
            {
                var updateOrdersJson = $"updateOrders({"[]"})";
                var updatePositionsJson = $"updatePositions({"[]"})";
                var updateKnockoutPositionsJson = $"updateKnockoutPositions({"[]"})";

                EvaluateJavaScriptInteraction.Raise(updateOrdersJson);
                EvaluateJavaScriptInteraction.Raise(updatePositionsJson);
                EvaluateJavaScriptInteraction.Raise(updateKnockoutPositionsJson);
            }
            catch
            {
                // ignored
            }
        }
    }
}
