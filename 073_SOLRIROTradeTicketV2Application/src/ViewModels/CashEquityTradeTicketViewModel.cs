/*
 * Drives a cash-equity trade ticket: a set of order-type tabs built for one market and an opening
 * direction, a buy/sell selector, live market prices and status, and the placing of the selected
 * tab's order. Prepare builds the tabs and selector, InitializeViewModel picks the opening tab and
 * enables editing, and OnAttachEvents wires the tab, direction and price handlers. Changes to
 * quantity, price, direction, tab or market price lead to a debounced cost simulation, whose
 * answer arrives through the simulated-order subscription and fills the tab's order summary or
 * sets an error. Placing an order locks editing, then navigates away or sets CurrentError, which
 * stays until TryAgain. The class also serves as the chart's data source, offering at most one
 * pending order line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Extensions.EnumExtensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Subscriptions.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.Trade;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models;
using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.Models.Trade;
using FenvaRex.Mobile.Core.PresentationObjects.Trade;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using FenvaRex.Mobile.Core.ViewModels.Charts;
using FenvaRex.Mobile.Core.Utilities;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Base;
using MvvmCross.Commands;
using NLog;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using SOLRIRO.FenvaRex.Common.Exceptions;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Markets.Contracts.Extensions;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Mocks.AppIntegration.Services.Interfaces;
using SOLRIRO.Portfolio.Contracts.Actions;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.Shared.Abstractions.PresentationObjects;
using SOLRIRO.Shared.Abstractions.Values;
using SOLRIRO.Watchlists.Contracts.Actions;
using SOLRIRO.TradeTicketV2.Application.Constants;
using SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Services;
using Action = System.Action;
using MarketDirectionSelector = FenvaRex.Mobile.Core.Schemes.Selectors.MarketDirectionSelector;
using MarketExtensions = FenvaRex.Domain.Extensions.MarketExtensions;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace SOLRIRO.TradeTicketV2.Application.ViewModels
{
    public class CashEquityTradeTicketViewModel : ChartContainerViewModelBase<ITradeTicketV2ViewModelParams>, IMarketDirectionSelectionHolder, IMarketHolder, IDisclaimerViewModel, IChartDataSource
    {
        private readonly IMockApiAndLsService _mockApiAndLsService;
        private readonly IClientPreferencesRepository _clientPreferencesRepository;
        private readonly ICustomSourceChartDataAdapter _chartDataAdapter;
        private readonly INavigateToWatchlistsAction _navigateToWatchlistAction;
        private readonly ISystemValuesRepository _systemValuesRepository;
        private readonly INavigateToPositionsAction _navigateToPositionsAction;
        private readonly INavigateToOrdersAction _navigateToOrdersAction;
        private readonly IMvxMainThreadAsyncDispatcher _mainThreadAsyncDispatcher;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IMarketPriceObserver _marketPriceObserver;
        private readonly ICashEquityTradeTicketOrderTypesPOFactory _cashEquityTradeTicketOrderTypesPOFactory;
        private readonly IOrdersSimulatedV2Subscription _simulatedOrderSubscription;
        private readonly ILocalizationProvider _localizationProvider;
        private readonly ITradeTicketMarketStatusPOFactory _tradeTicketMarketStatusPOFactory;
        private readonly ITradeTicketV2PreferredTransactionTypeService _tradeTicketV2PreferredTransactionTypeService;
        private readonly IMarketStatusUpdateDelayProvider _marketStatusUpdateDelayProvider;
        /// <summary>
        /// Collapses bursts of simulation requests from price ticks, quantity edits and direction
        /// changes into one call, using the window given for
        /// TradeTicketV2OrderBarierSimulationRequest.
        /// </summary>
        private readonly FunctionDebouncer _requestSimulationV2FunctionDebouncer;
        private readonly IMarketsCacheRefresher _marketsCacheRefresher;
        /// <summary>
        /// Held while UpdateQuantityInAllTabs copies one tab's quantity into the others.
        /// </summary>
        private readonly object _quantityLock = new object();
        /// <summary>
        /// Used only to log market-status presentation objects that could not be built in
        /// ApplyMarketStatusForRequiredPos.
        /// </summary>
        private static NLog.Logger AnotarLogger = LogManager.GetLogger("SOLRIRO.TradeTicketV2.Application.ViewModels.CashEquityTradeTicketViewModel");

        /// <summary>
        /// Stores the services and creates one simulated-order subscription for this ticket. It
        /// registers ResetChartData as the chart's close-trade action. PlaceTradeCommand takes
        /// CanExecutePlaceTradeCommand as its guard, so every change that can affect that guard
        /// must call RaiseCanExecuteChanged.
        /// </summary>
        public CashEquityTradeTicketViewModel(INavigateToWatchlistsAction navigateToWatchlistAction,
            IMockApiAndLsService mockApiAndLsService,
            IClientPreferencesRepository clientPreferencesRepository,
            ICustomSourceChartDataAdapter customSourceChartDataAdapter,
            IChartContainerPOFactory chartContainerPOFactory,
            ITaskFactory taskFactory,
            ISystemValuesRepository systemValuesRepository,
            INavigateToPositionsAction navigateToPositionsAction,
            INavigateToOrdersAction navigateToOrdersAction,
            IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher,
            IFormattedDecimalFactory formattedDecimalFactory,
            IMarketPriceObserver marketPriceObserver,
            IOrdersSimulatedV2SubscriptionFactory ordersSimulatedSubscriptionFactory,
            ILocalizationProvider localizationProvider,
            ICashEquityTradeTicketOrderTypesPOFactory cashEquityTradeTicketOrderTypesPOFactory,
            ITradeTicketMarketStatusPOFactory tradeTicketMarketStatusPOFactory,
            ITradeTicketV2PreferredTransactionTypeService tradeTicketV2PreferredTransactionTypeService,
            ITimeSpanProvider timeSpanProvider,
            IMarketStatusUpdateDelayProvider marketStatusUpdateDelayProvider,
            IMarketsCacheRefresher marketsCacheRefresher) : base(
            chartContainerPOFactory)
        {
            _mockApiAndLsService = mockApiAndLsService;
            _navigateToWatchlistAction = navigateToWatchlistAction;
            _clientPreferencesRepository = clientPreferencesRepository;
            _chartDataAdapter = customSourceChartDataAdapter;
            _systemValuesRepository = systemValuesRepository;
            _navigateToPositionsAction = navigateToPositionsAction;
            _navigateToOrdersAction = navigateToOrdersAction;
            _mainThreadAsyncDispatcher = mainThreadAsyncDispatcher;
            _formattedDecimalFactory = formattedDecimalFactory;
            _marketPriceObserver = marketPriceObserver;
            _cashEquityTradeTicketOrderTypesPOFactory = cashEquityTradeTicketOrderTypesPOFactory;
            _tradeTicketMarketStatusPOFactory = tradeTicketMarketStatusPOFactory;
            _tradeTicketV2PreferredTransactionTypeService = tradeTicketV2PreferredTransactionTypeService;
            _marketStatusUpdateDelayProvider = marketStatusUpdateDelayProvider;
            _localizationProvider = localizationProvider;
            _marketsCacheRefresher = marketsCacheRefresher;
            _simulatedOrderSubscription = ordersSimulatedSubscriptionFactory.Create();
            ChartContainerPO.SetCloseTradeAction(ResetChartData);
            PlaceTradeCommand = new MvxAsyncCommand(ExecutePlaceTradeCommand, CanExecutePlaceTradeCommand);
            TryAgainCommand = new MvxCommand(TryAgain);
            CancelCommand = new MvxAsyncCommand(NavigateBack);
            _requestSimulationV2FunctionDebouncer = new FunctionDebouncer(timeSpanProvider.GetTimeSpanFor(TimeSpanType.TradeTicketV2OrderBarierSimulationRequest), taskFactory);
        }

        /// <summary>
        /// Raised on the main thread after a throttled market-status change, so the view can
        /// redraw.
        /// </summary>
        public ICiInteraction RefreshViewInteraction { get; } = new CiInteraction();
        /// <summary>
        /// Raised each time the selected order-type tab changes.
        /// </summary>
        public ICiInteraction ShowSpotlightInteraction { get; } = new CiInteraction();

        /// <summary>
        /// Holds the latest price from the observer and stays uninitialized until the first tick.
        /// Its MarketStatusSummary feeds CanExecutePlaceTradeCommand and each simulation request.
        /// </summary>
        private MarketPrice _marketPrice = MarketPrice.Uninitialized();

        private ITradeErrorPO _currentError;
        private TradeTicketV2Source _tradeTicketV2Source;
        /// <summary>
        /// Read once in InitializeViewModel. It is true for RFQ tabs or when the client preference
        /// asks for confirmation, and when it is true IsBusy is never true.
        /// </summary>
        private bool _hasConfirmation;
        private bool _marketHasPrice;
        /// <summary>
        /// Holds the two price subscriptions made in OnAttachEvents, disposed together on detach
        /// and on destroy.
        /// </summary>
        private IDisposable _marketPriceSubscription;
        private bool _editEnabled;
        private int _initialSelectedItemIndex;
        private ITradeTicketOrderTypesPO<ITradeTicketCashEquityOrderTypePOBase> _tradeTicketOrderTypesPO;
        private bool _isKeyBoardVisible;
        private MarketDirectionSelectionPO _marketDirectionSelectionPO;
        private IMarket _market;

        /// <summary>
        /// Instead of using busy state of the master view model,
        /// use EditEnabled. Other approach would be to pass around
        /// busy callbacks which will complicate units testable code.
        /// </summary>
        public bool EditEnabled
        {
            get => _editEnabled;
            // Also raises IsBusy, because IsBusy is computed from this flag.
            private set
            {
                if (_editEnabled == value)
                {
                    return;
                }

                _editEnabled = value;

                RaisePropertyChanged(() => IsBusy);
                RaisePropertyChanged(() => EditEnabled);
            }
        }

        /// <summary>
        /// Is null until Prepare has built the tabs.
        /// </summary>
        public ITradeTicketCashEquityOrderTypePOBase CurrentSegment => TradeTicketOrderTypesPO?.SelectedCollectionItem;
        /// <summary>
        /// Asks the tabs for the transaction type that matches the current direction. It falls back
        /// to Undefined when no tabs exist yet.
        /// </summary>
        public TransactionTypeWithDirectionV2 TransactionType => TradeTicketOrderTypesPO?.GetCurrentTransactionTypeWithDirection(CurrentDirection) ?? TransactionTypeWithDirectionV2.Undefined;
        /// <summary>
        /// Reads the selector built in Prepare, so it must not be read before Prepare runs.
        /// </summary>
        public Direction CurrentDirection => MarketDirectionSelectionPO.Direction;

        /// <summary>
        /// Position of the tab chosen in InitializeViewModel, so the view can open on that tab.
        /// </summary>
        public int InitialSelectedItemIndex
        {
            get => _initialSelectedItemIndex;
            private set
            {
                if (_initialSelectedItemIndex == value)
                {
                    return;
                }

                _initialSelectedItemIndex = value;
                RaisePropertyChanged(() => InitialSelectedItemIndex);
            }
        }

        public IMvxAsyncCommand PlaceTradeCommand { get; }
        public IMvxCommand TryAgainCommand { get; }
        public IMvxAsyncCommand CancelCommand { get; }

        public ITradeTicketOrderTypesPO<ITradeTicketCashEquityOrderTypePOBase> TradeTicketOrderTypesPO
        {
            get => _tradeTicketOrderTypesPO;
            // Replacing the tabs changes every value derived from the selected tab, so those
            // properties are raised here too.
            private set
            {
                if (Equals(_tradeTicketOrderTypesPO, value))
                {
                    return;
                }

                _tradeTicketOrderTypesPO = value;
                
                RaisePropertyChanged(() => CurrentSegment);
                RaisePropertyChanged(() => TradeCostVisible);
                RaisePropertyChanged(() => TransactionType);
                RaisePropertyChanged(() => TradeTicketOrderTypesPO);
            }
        }

        /// <summary>
        /// The setter raises no change notification. TryAgain raises CanRetry and
        /// IsMainButtonVisible itself after clearing the error.
        /// </summary>
        public ITradeErrorPO CurrentError
        {
            get => _currentError;
            private set => _currentError = value;
        }

        /// <summary>
        /// The main button is hidden while the keyboard is up or while an error offers a retry.
        /// </summary>
        public bool IsMainButtonVisible => !IsKeyBoardVisible && !CanRetry;

        public bool CanRetry => CurrentError is not null;
        
        /// <summary>
        /// Delegates to the selected tab with the selector's market status and direction, and is
        /// forced false while an error is shown. It needs a selected tab to exist.
        /// </summary>
        public bool TradeCostVisible => CurrentSegment.ShouldShowTradeCost(MarketDirectionSelectionPO.MarketStatus, MarketDirectionSelectionPO.Direction) && !CanRetry;

        public bool IsKeyBoardVisible
        {
            get => _isKeyBoardVisible;
            // Set by the view. A change also flips the main button and the disclaimer, so both are
            // raised.
            set
            {
                if (_isKeyBoardVisible == value)
                {
                    return;
                }

                _isKeyBoardVisible = value;

                RaisePropertyChanged(() => IsMainButtonVisible);
                RaisePropertyChanged(() => IsDisclaimerVisible);
                RaisePropertyChanged(() => IsKeyBoardVisible);
            }
        }
        public MarketDirectionSelectionPO MarketDirectionSelectionPO
        {
            get => _marketDirectionSelectionPO;
            // Direction and transaction type are read through this object, so replacing it raises
            // them as well.
            private set
            {
                if (Equals(_marketDirectionSelectionPO, value))
                {
                    return;
                }

                _marketDirectionSelectionPO = value;
                
                RaisePropertyChanged(() => CurrentDirection);
                RaisePropertyChanged(() => TransactionType);
                RaisePropertyChanged(() => TradeCostVisible);
                RaisePropertyChanged(() => MarketDirectionSelectionPO);
            }
        }
        public bool IsDisclaimerVisible => !IsKeyBoardVisible;

        public IMarket Market
        {
            get => _market;
            // Only Prepare replaces the market. UpdateMarket refreshes the same instance in place,
            // so this setter does not run then.
            private set
            {
                if (Equals(_market, value))
                {
                    return;
                }

                _market = value;
                RaisePropertyChanged(() => Market);
            }
        }

        /// <summary>
        /// Busy means confirmation is off, editing is locked and no error is shown. While an order
        /// is being placed with confirmation off this is true, and it turns false when the result
        /// re-enables editing or sets an error.
        /// </summary>
        public override bool IsBusy => !_hasConfirmation && !EditEnabled && CurrentError is null;

        /// <summary>
        /// Order matters here: the tabs are built first, because the selector's enabled-button
        /// states are the distinct union of every tab's tradeable statuses, and the total labels
        /// need both objects. The simulated-order handler is attached once here and removed in
        /// ViewDestroy.
        /// </summary>
        public override void Prepare(ITradeTicketV2ViewModelParams parameter)
        {
            base.Prepare(parameter);
            Title = parameter.Market.Name;
            Market = parameter.Market;
            TradeTicketOrderTypesPO = _cashEquityTradeTicketOrderTypesPOFactory.Create(parameter.Direction, Market);
            MarketDirectionSelectionPO = new MarketDirectionSelectionPO(MarketDirectionSelector.CiMarketDirectionSegmentedControlSchemes.TradeTicket, null, null, false, parameter.Direction)
            {
                AcceptedStatesForEnabledButtons = TradeTicketOrderTypesPO.CollectionItems.SelectMany(tab => tab.TradeableMarketStatuses).Distinct().ToList()
            };

            // The pattern is false for a null, zero or negative quantity, so only a positive value
            // is copied into every tab.
            if (parameter.Quantity is > 0)
            {
                foreach (var tab in TradeTicketOrderTypesPO.CollectionItems)
                    tab.Quantity = parameter.Quantity;
            }

            UpdateOrderSummaryPOTotalText();
            _simulatedOrderSubscription.ValueChanged += SimulatedOrderSubscriptionOnValueChanged;
        }

        public override void OnAttachEvents()
        {
            // Detaching first means that attaching twice does not add each handler twice.
            OnDetachEvents();
            base.OnAttachEvents();
            _chartDataAdapter.AttachObservers();

            if (TradeTicketOrderTypesPO is null)
            {
                throw new CiException("TradeTicketOrderTypesPO cannot be null. " +
                                      "Make sure initialization has finished before attaching events.");
            }

            // Two handlers listen to the selected tab: this one handles errors, quantity sync and
            // simulation, and the one added below only reschedules the chart.
            TradeTicketOrderTypesPO.SelectedItemPropertyChanged += SelectedTabOnPropertyChanged;
            TradeTicketOrderTypesPO.PropertyChanged += TradeTicketOrderTypesPO_PropertyChanged;
            MarketDirectionSelectionPO.DirectionChanged += OnDirectionChanged;
            TradeTicketOrderTypesPO.SelectedItemPropertyChanged += TradeTicketOrderTypesPOOnSelectedItemPropertyChanged;

            // One price stream feeds two subscriptions. Every tick updates the selector and asks
            // for a simulation. The status branch keeps only changes in MarketStatusSummary, and
            // Throttle passes a status on only after the delay has gone by with no newer one. For
            // example, Open, Closed, Open arriving within one delay yields a single Open.
            var prices = _marketPriceObserver.GetMarketPriceObservable(Market.Id);
            _marketPriceSubscription = new CompositeDisposable(
                prices.Subscribe(OnMarketPriceChanged),
                prices.Select(price => price.MarketStatusSummary).DistinctUntilChanged()
                    .Throttle(_marketStatusUpdateDelayProvider.GetMarketStatusUpdateDelay()).Subscribe(OnMarketStatusChanged));
        }

        public override void OnDetachEvents()
        {
            // The null checks let this run before Prepare has built the tabs or selector, as
            // happens when OnAttachEvents calls it first.
            base.OnDetachEvents();
            _chartDataAdapter.DetachObservers();
            _marketPriceSubscription?.Dispose();
            if (TradeTicketOrderTypesPO is not null)
            {
                TradeTicketOrderTypesPO.SelectedItemPropertyChanged -= SelectedTabOnPropertyChanged;
                TradeTicketOrderTypesPO.PropertyChanged -= TradeTicketOrderTypesPO_PropertyChanged;
                TradeTicketOrderTypesPO.SelectedItemPropertyChanged -= TradeTicketOrderTypesPOOnSelectedItemPropertyChanged;
            }

            if (MarketDirectionSelectionPO is not null)
            {
                MarketDirectionSelectionPO.DirectionChanged -= OnDirectionChanged;
            }
        }
        
        public override void ViewDestroy(bool viewFinishing = true)
        {
            // The tabs are disposed and every handler, including the simulated-order one added in
            // Prepare, is removed before the base view is torn down.
            TradeTicketOrderTypesPO?.Dispose();
            OnDetachEvents();
            _simulatedOrderSubscription.ValueChanged -= SimulatedOrderSubscriptionOnValueChanged;
            _marketPriceSubscription?.Dispose();
            base.ViewDestroy(viewFinishing);
        }

        public override void ViewResume()
        {
            base.ViewResume();
            // Refreshes the market from the cache without waiting for it, so status or precision
            // data picked up while the view was paused is applied.
            UpdateMarket().FireAndForget();
        }

        /// <summary>
        /// Supplies the chart with at most one order line. The line appears only when the selected
        /// tab is a stop or limit tab, the transaction type is neither Undefined nor Hybrid, the
        /// formatted quantity is non-zero, the tab has no validation errors and no error is shown.
        /// </summary>
        public IList<IChartOrder> GetChartOrders()
        {
            // The limit interface is checked before the stop one, so a tab that implements both
            // reports Limit. Any other tab reports Market.
            OrderV2Type GetOrderType()
            {
                if (CurrentSegment is ITradeTicketCashEquityLimitOrderPO) return OrderV2Type.Limit;

                return CurrentSegment is ITradeTicketCashEquityStopOrderPO
                    ? OrderV2Type.Stop
                    : OrderV2Type.Market;
            }

            // A null or missing price becomes 0.
            decimal GetCurrentPrice()
            {
                return CurrentSegment is ITradeTicketCashEquityStopLimitOrderPOBase currentPo
                    ? currentPo.Price ?? default
                    : default;
            }

            decimal GetQuantity()
            {
                // Formats the quantity to the market's quantity decimal places before it is
                // compared with zero. A quantity that rounds to nothing therefore draws no line.
                return _formattedDecimalFactory.Create(CurrentSegment.Quantity, Market.QuantityDecimalPlaces).Value;
            }

            if (TransactionType == TransactionTypeWithDirectionV2.Undefined || 
                TransactionType == TransactionTypeWithDirectionV2.Hybrid ||
                CurrentSegment is not ITradeTicketCashEquityStopLimitOrderPOBase)
            {
                return ChartData.EmptyOrders;
            }

            var quantity = GetQuantity();
            if (quantity == 0 || CurrentSegment.ValidationErrors.Any() || CurrentError is not null)
            {
                return ChartData.EmptyOrders;
            }

            return new List<IChartOrder>
            {
                new ChartOrder(
                    orderId: 3,
                    stopOrderId: null,
                    limitOrderId: null,
                    marketId: Market.Id,
                    marketName: Market.Name,
                    quantity: quantity,
                    direction: MarketDirectionSelectionPO.Direction,
                    triggerPrice: _formattedDecimalFactory.Create(GetCurrentPrice(), Market.GetPricePrecision()).Value,
                    typeId: GetOrderType(),
                    transactionId: null,
                    orderStatus: null)
            };
        }

        public int GetMarketPrecision()
        {
            return Market.GetPricePrecision();
        }

        /// <summary>
        /// Always returns a new empty list, so the ticket draws no positions on the chart.
        /// </summary>
        public IList<IChartPosition> GetChartPositions(Func<PositionId, Money?> pnlProvider)
        {
            return new List<IChartPosition>();
        }

        /// <summary>
        /// Selects the preferred tab and records its index, then enables editing. It reads the
        /// confirmation preference next and registers this object as the chart source last, after a
        /// tab has been selected.
        /// </summary>
        protected override async Task InitializeViewModel()
        {
            await base.InitializeViewModel();
            TradeTicketOrderTypesPO.SelectedCollectionItem = await ComputeSelectedItem();
            InitialSelectedItemIndex = TradeTicketOrderTypesPO.CollectionItems.IndexOf(TradeTicketOrderTypesPO.SelectedCollectionItem);
            SetEditable(true);

            _hasConfirmation = await GetConfirmationValue();

            _chartDataAdapter.SetSource(this);
        }

        /// <summary>
        /// An async void handler for the selected tab. A change in quantity or price error unlocks
        /// the selector, clears the error, requests a simulation and re-checks the command. An
        /// expiration error change only re-checks the command. A quantity change is first copied to
        /// every tab and then follows the same path as the error changes.
        /// </summary>
        private async void SelectedTabOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ITradeTicketCashEquityStopLimitOrderPOBase.QuantityError):
                case nameof(ITradeTicketCashEquityStopLimitOrderPOBase.PriceError):
                {
                    MarketDirectionSelectionPO.IsReadOnly = false;

                    CurrentError = null;
                    await OnOrderTypeTabChanged();
                    PlaceTradeCommand.RaiseCanExecuteChanged();
                }
                    break;

                case nameof(ITradeTicketCashEquityStopLimitOrderPOBase.OrderExpirationTypeOptionError):
                {
                    PlaceTradeCommand.RaiseCanExecuteChanged();
                }
                    break;

                case nameof(ITradeTicketOrderTypePOBase.Quantity):
                {
                    UpdateQuantityInAllTabs(sender);

                    MarketDirectionSelectionPO.IsReadOnly = false;

                    CurrentError = null;
                    await OnOrderTypeTabChanged();
                    PlaceTradeCommand.RaiseCanExecuteChanged();
                }
                break;
            }
        }

        /// <summary>
        /// A direction change relabels the totals as cost or proceeds and re-applies the market
        /// status to each tab. It then waits for the debounced simulation before raising the
        /// dependent properties and updating the chart.
        /// </summary>
        private async void OnDirectionChanged(Direction direction)
        {
            UpdateOrderSummaryPOTotalText();
            UpdateMarketStatus();
            await TryRequestSimulation();
            RaisePropertyChanged(() => CurrentDirection).FireAndForget();
            RaisePropertyChanged(() => TransactionType).FireAndForget();
            RaisePropertyChanged(() => TradeCostVisible).FireAndForget();

            UpdateTradeTicketV2SourceIfNeeded();
            UpdateChartPositions();
        }

        private Task OnOrderTypeTabChanged()
        {
            return TryRequestSimulation();
        }
        
        /// <summary>
        /// Called by the chart container when a trade is closed from the chart. It resets the
        /// selected tab's data and redraws. The transaction id is not read.
        /// </summary>
        private void ResetChartData(int transactionId)
        {
            CurrentSegment.ResetDataAfterCancellingFromChart();
            UpdateChartPositions();
        }

        /// <summary>
        /// Locks editing, then places the selected tab's order. A null result or a cancelled
        /// confirmation unlocks editing again. A timeout or any other failure sets CurrentError and
        /// leaves editing locked until TryAgain. On success the transaction type is saved as the
        /// market's preference, then an RFQ tab goes to open orders and every other tab follows the
        /// order status.
        /// </summary>
        private async Task ExecutePlaceTradeCommand()
        {
            SetEditable(false);

            var placeOrderResult = await TradeTicketOrderTypesPO.SelectedCollectionItem.PlaceOrder(Market, CurrentDirection);

            if (placeOrderResult is null)
            {
                SetEditable(true);
                return;
            }

            if (placeOrderResult.OrderV2ExecutionResult == OrderV2ExecutionResult.TimeOut)
            {
                CurrentError = new TradeErrorPO(null, LocalizationProvider["OrderTimeoutError"]);
                return;
            }

            if (placeOrderResult.OrderV2ExecutionResult == OrderV2ExecutionResult.ConfirmationCancelled)
            {
                SetEditable(true);
                return;
            }

            if (placeOrderResult.OrderV2ExecutionResult != OrderV2ExecutionResult.Success)
            {
                CurrentError = TradeTicketOrderTypesPO.SelectedCollectionItem.HandleErrorResponse(placeOrderResult);
                return;
            }

            await _tradeTicketV2PreferredTransactionTypeService.SaveLastSelectedTransactionTypeForMarketId(
                Market.Id,
                TradeTicketOrderTypesPO.SelectedCollectionItem.TransactionType);

            // The success test always holds at this point, since every non-success result has
            // already returned.
            if (placeOrderResult.OrderV2ExecutionResult == OrderV2ExecutionResult.Success &&
                TradeTicketOrderTypesPO.SelectedCollectionItem is ITradeTicketCashEquityRfqOrderPO)
            {
                await NavigateToOpenOrders();
                return;
            }

            await HandleOrderResponse(placeOrderResult.PlaceOrderV2Response);
        }

        /// <summary>
        /// Accepted, partially filled and working orders open the orders page. An open position
        /// opens positions and unlocks editing. A rejection, or a partial fill whose remainder did
        /// not fill, shows the translated rejection reason on a new line after the heading. Any
        /// other status changes nothing, so editing stays locked.
        /// </summary>
        private async Task HandleOrderResponse(IPlaceOrderV2Response response)
        {
            switch (response.OrderStatus)
            {
                case OrderStatus.Accepted:
                case OrderStatus.PartiallyFilled:
                case OrderStatus.WorkingOrders:
                    await _navigateToOrdersAction.ExecuteGuarded();
                    break;

                case OrderStatus.OpenPosition:
                    await _navigateToPositionsAction.ExecuteGuarded();
                    SetEditable(true);
                    break;

                case OrderStatus.PartiallyFilledAndRemainderNotFilled:
                case OrderStatus.Rejected:
                {
                    var rejectionReason = _systemValuesRepository.GetTranslation(SystemLookupType.OrderRejectionReasons, response.OrderRejectionReasonId);
                    var translatedErrorMessage = $"{LocalizationProvider["RequestHasBeenRejected"]}{System.Environment.NewLine}{rejectionReason}";
                    CurrentError = new TradeErrorPO(null, translatedErrorMessage);
                    break;
                }
            }
        }

        /// <summary>
        /// Always hides the chart. The chart hook shows only when editing is being enabled and no
        /// error message exists. The flag is pushed to every tab, not just the selected one, and
        /// the selector becomes read-only whenever editing is off.
        /// </summary>
        private void SetEditable(bool editEnabled)
        {
            ChartVisible = false;
            ChartHookVisible = editEnabled && string.IsNullOrWhiteSpace(CurrentError?.Message);
            EditEnabled = editEnabled;
            foreach (var tradeTicketOrderTypePoBase in TradeTicketOrderTypesPO.CollectionItems)
            {
                tradeTicketOrderTypePoBase.EditEnabled = editEnabled;
            }

            MarketDirectionSelectionPO.IsReadOnly = !editEnabled;
            PlaceTradeCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Uses the status from the last price tick, not from Market. Before the first tick that is
        /// the uninitialized price's status.
        /// </summary>
        private bool CanExecutePlaceTradeCommand()
        {
            if (!EditEnabled)
            {
                return false;
            }
            
            return TradeTicketOrderTypesPO.SelectedCollectionItem.CanPlaceOrder(_marketPrice.MarketStatusSummary, CurrentDirection) 
                   && CurrentError is null;
        }

        /// <summary>
        /// Leaves a None source unchanged. Otherwise it maps Buy to SparkBuy and Sell to SparkSell,
        /// and any other direction keeps the current value.
        /// </summary>
        private void UpdateTradeTicketV2SourceIfNeeded()
        {
            if (_tradeTicketV2Source == TradeTicketV2Source.None)
            {
                return;
            }
            
            switch (CurrentDirection)
            {
                case Direction.Buy:
                    _tradeTicketV2Source = TradeTicketV2Source.SparkBuy;
                    break;
                case Direction.Sell:
                    _tradeTicketV2Source = TradeTicketV2Source.SparkSell;
                    break;
            }
        }

        /// <summary>
        /// Runs after a new tab is selected, refreshing the values derived from the tab and hiding
        /// the chart before it is redrawn.
        /// </summary>
        private void TradeTicketOrderTypesPOOnCurrentSegmentChanged()
        {
            ShowSpotlightInteraction.Raise();
            RaisePropertyChanged(() => TransactionType).FireAndForget();
            RaisePropertyChanged(() => CurrentSegment).FireAndForget();
            RaisePropertyChanged(() => TradeCostVisible).FireAndForget();
            ChartVisible = false;
            UpdateChartPositions();
        }

        /// <summary>
        /// Market-status changes arrive from the throttled stream, so the property change and the
        /// view refresh are dispatched to the main thread.
        /// </summary>
        private Task RaiseMarketStatusResponsibleEvents()
        {
            return _mainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(() =>
            {
                RaisePropertyChanged(() => TradeCostVisible).FireAndForget();
                RefreshViewInteraction?.Raise();
            });
        }
        
        /// <summary>
        /// Maps a page to its navigation call. Any page not listed gets a call that does nothing.
        /// </summary>
        private Func<Task> GetNavigationAction(AppPage appPage)
        {
            return appPage switch
            {
                AppPage.ShareRecommendation => NavigateToWatchlists,
                AppPage.Orders => NavigateToOpenOrders,
                AppPage.Positions => NavigateToOpenPositions,
                _ => () => Task.CompletedTask
            };
        }
        private Task NavigateToOpenPositions() => _navigateToPositionsAction.ExecuteGuarded();
        private Task NavigateToOpenOrders() => _navigateToOrdersAction.ExecuteGuarded();
        private Task NavigateToWatchlists() => _navigateToWatchlistAction.ExecuteGuarded();

        private Task NavigateBack(CancellationToken cancellationToken) =>
            NavigationService.Close(this, cancellationToken);

        /// <summary>
        /// Clears the error and unlocks editing. It raises the two properties that depend on the
        /// error, because the CurrentError setter raises nothing.
        /// </summary>
        private void TryAgain()
        {
            CurrentError = null;
            SetEditable(true);
            RaisePropertyChanged(() => CanRetry);
            RaisePropertyChanged(() => IsMainButtonVisible);
        }

        /// <summary>
        /// Only quantity and price changes on the selected tab move the chart line, so only those
        /// reschedule the chart.
        /// </summary>
        private void TradeTicketOrderTypesPOOnSelectedItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ITradeTicketCashEquityOrderTypePOBase.Quantity))
            {
                UpdateChartPositions();
                return;
            }

            if (e.PropertyName == nameof(ITradeTicketCashEquityStopLimitOrderPOBase.Price))
            {
                UpdateChartPositions();
            }
        }

        /// <summary>
        /// RFQ tabs always count as confirmed. Otherwise the TRADE_CONFIRMATION preference is used,
        /// and a missing or null value counts as true.
        /// </summary>
        private async Task<bool> GetConfirmationValue()
        {
            if (TradeTicketOrderTypesPO.SelectedCollectionItem is ITradeTicketCashEquityRfqOrderPO)
            {
                return true;
            }

            var result = (await _clientPreferencesRepository.Get<bool?>("TRADE_CONFIRMATION"))?.Value ?? true;

            return result;
        }

        private void UpdateChartPositions()
        {
            _chartDataAdapter.ScheduleChartUpdate();
        }

        /// <summary>
        /// Any OrderReasonId other than 1 counts as a failed simulation: the selector is locked,
        /// the summary is reset and the cost error is shown. On success the error is cleared and,
        /// for a simulatable tab, the summary is computed from the event.
        /// </summary>
        private void SimulatedOrderSubscriptionOnValueChanged(object sender, OrderSimulatedV2Change e)
        {
            var currentSegment = TradeTicketOrderTypesPO.SelectedCollectionItem;

            if (currentSegment == null)
            {
                return;
            }

            if (e.OrderReasonId != 1)
            {
                MarketDirectionSelectionPO.IsReadOnly = true;
                SetErrorCalculatingCosts();
                return;
            }

            CurrentError = null;

            if (currentSegment is ISimulatableOrder simulatableOrder)
            {
                simulatableOrder.CalculateOrderSummary(Market, e);
            }

            PlaceTradeCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Re-applies the status to every tab and re-checks the command, because tradeability can
        /// change which orders are allowed.
        /// </summary>
        private void UpdateMarketStatus()
        {
            ApplyMarketStatus();
            PlaceTradeCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Every tab gets the same label: TotalCost for Buy and Proceeds for anything else.
        /// </summary>
        private void UpdateOrderSummaryPOTotalText()
        {
            foreach (var tradeTicketOrderTypePoBase in TradeTicketOrderTypesPO.CollectionItems)
            {
                tradeTicketOrderTypePoBase.OrderSummaryPO.TotalTitleText = MarketDirectionSelectionPO.Direction == Direction.Buy
                    ? _localizationProvider["TotalCost"]
                    : _localizationProvider["Proceeds"];
            }
        }

        /// <summary>
        /// Does nothing when no tab is selected. Otherwise it clears the selected tab's summary so
        /// no stale figures remain beside the error.
        /// </summary>
        private void SetErrorCalculatingCosts()
        {
            var currentSegment = TradeTicketOrderTypesPO.SelectedCollectionItem;

            if (currentSegment == null)
            {
                return;
            }

            currentSegment.OrderSummaryPO.Reset();
            CurrentError = new TradeErrorPO(null, _localizationProvider["ErrorCalculatingCosts"]);
        }

        private void ApplyMarketStatus()
        {
            // Working hours are set before the status is applied or removed.
            AdjustMarketWorkingHours();
            AdjustMarketStatus();
        }

        private void AdjustMarketStatus()
        {
            // Removal runs second, so a tab that matches both predicates ends up with no status
            // object. For example, if Market's status is listed both as sell-only and as tradeable
            // for a tab and the direction is Buy, both checks are true and the status object is
            // set, then cleared.
            ApplyMarketStatusForRequiredPos();
            RemoveMarketStatusForRequiredPos();
        }

        private void AdjustMarketWorkingHours()
        {
            foreach (var marketWorkingHoursPresenter in TradeTicketOrderTypesPO.CollectionItems.OfType<IMarketWorkingHoursPresenter>())
                marketWorkingHoursPresenter.SetupMarketWorkingHours(Market);
        }

        /// <summary>
        /// Reads Market's own status summary, not the last price tick's. An Unknown status, or a
        /// factory that throws an ArgumentException, leaves the object null, and that null is still
        /// assigned to every non-tradeable tab.
        /// </summary>
        private void ApplyMarketStatusForRequiredPos()
        {
            var cashEquityPos = TradeTicketOrderTypesPO.CollectionItems
                .Where(InNonTradeableState).ToList();
            if (!cashEquityPos.Any())
                return;

            IMarketStatusPO marketStatusPO = null;
            if (Market.MarketStatusSummary != MarketStatusSummary.Unknown)
            {
                try
                {
                    marketStatusPO = _tradeTicketMarketStatusPOFactory.Create(Market.MarketStatusSummary, MarketDirectionSelectionPO.Direction);
                }
                catch (CiException<ArgumentException> e)
                {
                    var message = e.Message;
                    AnotarLogger.InfoException($"Method: 'Void ApplyMarketStatusForRequiredPos()'. Line: ~793. {message}", e);
                }
            }

            foreach (var cashEquityPoBase in cashEquityPos)
                cashEquityPoBase.NonTradableMarketStatusPO = marketStatusPO;
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, a tab counts as non-tradeable when it is
        /// sell-only and the direction is Buy, or when the status is outside its tradeable list.
        /// </summary>
        private bool InNonTradeableState(ITradeTicketCashEquityOrderTypePOBase po)
        {
            return Market.MarketStatusSummary.IsOneOf(po.SellOnlyMarketStatuses) &&
                   MarketDirectionSelectionPO.Direction == Direction.Buy || 
                   Market.MarketStatusSummary.IsNoneOf(po.TradeableMarketStatuses);
        }

        private void RemoveMarketStatusForRequiredPos()
        {
            var cashEquityPos = TradeTicketOrderTypesPO.CollectionItems
                .Where(InTradeableState).ToList();

            if (!cashEquityPos.Any())
                return;

            foreach (var cashEquityPo in cashEquityPos)
                cashEquityPo.NonTradableMarketStatusPO = null;
        }

        /// <summary>
        /// The mirror of InNonTradeableState: sell-only with Sell, or a status inside the tradeable
        /// list.
        /// </summary>
        private bool InTradeableState(ITradeTicketCashEquityOrderTypePOBase cashEquityPO)
        {
            return Market.MarketStatusSummary.IsOneOf(cashEquityPO.SellOnlyMarketStatuses) &&
                   MarketDirectionSelectionPO.Direction == Direction.Sell ||
                   Market.MarketStatusSummary.IsOneOf(cashEquityPO.TradeableMarketStatuses);
        }

        /// <summary>
        /// Picks the first tab whose transaction type equals the preferred one for this market, and
        /// falls back to the first tab when none matches.
        /// </summary>
        private async Task<ITradeTicketCashEquityOrderTypePOBase> ComputeSelectedItem()
        {
            var transactionType = await _tradeTicketV2PreferredTransactionTypeService
                .GetPreferredTransactionType(Market);

            return TradeTicketOrderTypesPO.CollectionItems.FirstOrDefault(x => x.TransactionType == transactionType) ??
                   TradeTicketOrderTypesPO.CollectionItems[0];
        }

        /// <summary>
        /// Ignores every property except a change of selected tab. On a change it clears the error,
        /// waits for the simulation and then refreshes the derived state and the command.
        /// </summary>
        private async void TradeTicketOrderTypesPO_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(TradeTicketOrderTypesPO.SelectedCollectionItem))
            {
                return;
            }

            CurrentError = null;
            await OnOrderTypeTabChanged();
            TradeTicketOrderTypesPOOnCurrentSegmentChanged();
            PlaceTradeCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Keeps the tick for later status checks, passes it to the selector and requests a new
        /// simulation.
        /// </summary>
        private async void OnMarketPriceChanged(MarketPrice marketPrice)
        {
            _marketPrice = marketPrice;
            MarketDirectionSelectionPO.Update(marketPrice.ToUpdateParam());
            await TryRequestSimulation();
        }

        /// <summary>
        /// Only simulatable tabs are simulated; for others this returns a completed task. The tab
        /// is captured now, but Market, the price status and the direction are read when the
        /// debounced call finally runs. A null result clears the error and an Error status sets the
        /// cost error. The summary itself arrives through the simulated-order subscription.
        /// </summary>
        private Task TryRequestSimulation()
        {
            var selectedPo = TradeTicketOrderTypesPO.SelectedCollectionItem;

            if (selectedPo is not ISimulatableOrder simulatableOrder)
            {
                return Task.CompletedTask;
            }

            return _requestSimulationV2FunctionDebouncer.Debounce(async () =>
            {
                var simulationResult = await simulatableOrder.RequestV2Simulation(
                    Market,
                    _marketPrice.MarketStatusSummary,
                    MarketDirectionSelectionPO.Direction);

                if (simulationResult is null)
                {
                    CurrentError = null;
                }
                else if (simulationResult.PlaceOrderStatus == PlaceOrderStatus.Error)
                {
                    SetErrorCalculatingCosts();
                }
            });
        }

        /// <summary>
        /// Copies the sender's quantity to every tab so switching tabs keeps the amount. Senders
        /// that are not tabs are ignored, and so is a market tab whose segment is ProceedsQuantity.
        /// Only tabs whose quantity differs are written, so the sender itself and tabs that already
        /// match raise no further change.
        /// </summary>
        private void UpdateQuantityInAllTabs(object sender)
        {
            if (sender is not ITradeTicketCashEquityOrderTypePOBase changedPo)
            {
                return;
            }
            if (sender is ITradeTicketCashEquityMarketOrderPO marketOrderPo && marketOrderPo.CurrentSegment == MarketOrderQuantityType.ProceedsQuantity)
            {
                return;
            }

            lock (_quantityLock)
            {
                foreach (var po in TradeTicketOrderTypesPO.CollectionItems)
                {
                    if (po.Quantity != changedPo.Quantity)
                    {
                        po.Quantity = changedPo.Quantity;
                    }
                }
            }
        }

        /// <summary>
        /// Looks the market up by its id cast to int and updates the existing Market instance, so
        /// objects holding that reference see the new data.
        /// </summary>
        private async Task UpdateMarket()
        {
            var refreshedMarket = await _marketsCacheRefresher.GetRefreshedMarket((int)Market.Id);
            Market.Update(refreshedMarket);
        }

        /// <summary>
        /// Runs after the throttle delay. It re-applies status to the tabs, then raises the view
        /// events on the main thread without waiting.
        /// </summary>
        private void OnMarketStatusChanged(MarketStatusSummary marketStatusSummary)
        {
            UpdateMarketStatus();
            RaiseMarketStatusResponsibleEvents().FireAndForget();
        }

    }
}
