/*
 * A view model for a crypto trade ticket that buys or sells one market and feeds a chart. Prepare
 * builds the direction selector and the order-type collection from the navigation parameters.
 * OnAttachEvents subscribes to live prices and selection changes, and InitializeViewModel loads
 * price, margin, the confirmation preference and a default quantity before it enables editing.
 * Placing a trade locks editing, sends the order through the selected segment and turns the result
 * into an error, a locked ticket or an editable ticket. Price updates drive the market status,
 * whose changes are throttled into main-thread view refreshes, and the chart reads a single
 * pending order for the entered quantity.
 */
using FenvaRex.Domain.Interfaces;
using FenvaRex.Domain.Adapter.Common;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.Trade;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using MarketDirectionSelector = FenvaRex.Mobile.Core.Schemes.Selectors.MarketDirectionSelector;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Schemes.Selectors;
using FenvaRex.Mobile.Core.ViewModels.Charts;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using FenvaRex.Mobile.Shared.Abstractions;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using SOLRIRO.Markets.Contracts.Extensions;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Markets.Contracts.Services;
using FenvaRex.Mobile.Core.PresentationObjects.Trade;
using SOLRIRO.Mocks;
using SOLRIRO.Mocks.AppIntegration.Services.Interfaces;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;
using SOLRIRO.Shared.Abstractions.Providers;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Constants;
using SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using SOLRIRO.Charts.Contracts.Models;
using FenvaRex.Domain.Pools.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Values;
using FenvaRex.Domain.Values;
using SOLRIRO.Shared.Abstractions.PresentationObjects;
using SOLRIRO.Markets.Contracts;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace SOLRIRO.TradeTicketV2.Application.ViewModels
{
    public class CryptoTradeTicketViewModel : ChartContainerViewModelBase<ITradeTicketV2ViewModelParams>,
    IMarketDirectionSelectionHolder, ICryptoDisclaimerViewModel, IConnectionChangedReceiver, IChartDataSource
    {
        private readonly IMarketPriceObserver _marketPriceObserver;
        private readonly ICryptoTradeTicketOrderTypesPOFactory _cryptoTradeTicketOrderTypesPOFactory;
        private readonly IMockApiAndLsService _mockApiAndLsService;
        private readonly IClientPreferencesRepository _clientPreferencesRepository;
        private readonly ICustomSourceChartDataAdapter _chartDataAdapter;
        private readonly IPreferredMarketQuantityService _preferredMarketQuantityService;
        private readonly IMarginPool _marginPool;
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly ISystemValuesRepository _systemValuesRepository;
        private readonly ICryptoDisclaimerProvider _cryptoDisclaimerProvider;
        private readonly IMvxMainThreadAsyncDispatcher _mainThreadAsyncDispatcher;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        /// <summary>
        /// Coalesces market status changes, so that trade-cost visibility and the view refresh are
        /// raised after the provider's delay rather than on every price tick.
        /// </summary>
        private readonly FunctionThrottler _marketStatusFunctionThrottler;
        private readonly IMarketsCacheRefresher _marketsCacheRefresher;

        /// <summary>
        /// Set by a failed or rejected order and cleared by TryAgain, by a segment change or by a
        /// quantity edit. While it is non-null, placing a trade is blocked, the retry state shows
        /// and chart orders are empty.
        /// </summary>
        private ITradeErrorPO _currentError;
        private IDisposable _marketPriceSubscription;

        /// <summary>
        /// Starts as Uninitialized until InitializeViewModel fetches a price or the price stream
        /// delivers one.
        /// </summary>
        private MarketPrice _marketPrice = MarketPrice.Uninitialized();
        private IMargin _margin;
        private TradeTicketV2Source _tradeTicketV2Source;

        /// <summary>
        /// Holds the client's trade confirmation preference, which is read in InitializeViewModel
        /// and used only by IsBusy.
        /// </summary>
        private bool _hasConfirmation;
        /// <summary>
        /// True when the navigation parameters carried a zero quantity, so InitializeViewModel
        /// loads a default quantity instead.
        /// </summary>
        private bool _shouldSetDefaultQuantity;
        private MarketStatusSummary _marketStatus;

        public ICiInteraction RefreshViewInteraction { get; } = new CiInteraction();
        public ICiInteraction ShowSpotlightInteraction { get; } = new CiInteraction();

        public CryptoTradeTicketViewModel(IMarketPriceObserver marketPriceObserver,
            ICryptoTradeTicketOrderTypesPOFactory cryptoTradeTicketOrderTypesPOFactory,
            IMockApiAndLsService mockApiAndLsService,
            IClientPreferencesRepository clientPreferencesRepository,
            ICustomSourceChartDataAdapter customSourceChartDataAdapter,
            IChartContainerPOFactory chartContainerPOFactory,
            IPreferredMarketQuantityService preferredMarketQuantityService,
            IMarginPool marginPool,
            IOpenPositionsPool openPositionsPool,
            ITaskFactory taskFactory,
            ISystemValuesRepository systemValuesRepository,
            ICryptoDisclaimerProvider cryptoDisclaimerProvider,
            IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher,
            IFormattedDecimalFactory formattedDecimalFactory,
            IMarketStatusUpdateDelayProvider marketStatusUpdateDelayProvider,
            IMarketsCacheRefresher marketsCacheRefresher) : base(chartContainerPOFactory)
        {
            _marketPriceObserver = marketPriceObserver;
            _cryptoTradeTicketOrderTypesPOFactory = cryptoTradeTicketOrderTypesPOFactory;
            _mockApiAndLsService = mockApiAndLsService;
            _clientPreferencesRepository = clientPreferencesRepository;
            _chartDataAdapter = customSourceChartDataAdapter;
            _preferredMarketQuantityService = preferredMarketQuantityService;
            _marginPool = marginPool;
            _openPositionsPool = openPositionsPool;
            _systemValuesRepository = systemValuesRepository;
            _cryptoDisclaimerProvider = cryptoDisclaimerProvider;
            _mainThreadAsyncDispatcher = mainThreadAsyncDispatcher;
            _formattedDecimalFactory = formattedDecimalFactory;
            _marketsCacheRefresher = marketsCacheRefresher;

            // Cancelling the pending trade from the chart resets the selected segment's data and
            // schedules a chart update.
            ChartContainerPO.SetCloseTradeAction(ResetChartData);

            PlaceTradeCommand = new MvxAsyncCommand(ExecutePlaceTradeCommand, CanExecutePlaceTradeCommand);
            TryAgainCommand = new MvxCommand(TryAgain);
            // The third argument turns off concurrent executions, so a second cancel while closing
            // does not run again.
            CancelCommand = new MvxAsyncCommand(NavigateBack, null, false);

            // The throttler wraps RaiseMarketStatusResponsibleEvents, and the MarketStatus setter
            // triggers it on each distinct status.
            _marketStatusFunctionThrottler = new FunctionThrottler(taskFactory, RaiseMarketStatusResponsibleEvents, marketStatusUpdateDelayProvider.GetMarketStatusUpdateDelay());
        }

        private bool _editEnabled;

        public bool EditEnabled
        {
            get => _editEnabled;
            private set
            {
                if (_editEnabled == value)
                    return;
                _editEnabled = value;
                // IsBusy is derived from EditEnabled, so it is raised together with it.
                RaisePropertyChanged(() => IsBusy);
                RaisePropertyChanged(() => EditEnabled);
            }
        }

        public ITradeTicketCryptoMarketOrderPO CurrentSegment => TradeTicketOrderTypesPO?.SelectedCollectionItem;

        /// <summary>
        /// Falls back to None while the order types PO is not yet created, which is the case before
        /// Prepare.
        /// </summary>
        public TransactionTypeWithDirectionV2 TransactionType => TradeTicketOrderTypesPO?.GetCurrentTransactionTypeWithDirection(CurrentDirection)
            ?? TransactionTypeWithDirectionV2.None;


        public Direction CurrentDirection => MarketDirectionSelectionPO.Direction;

        private int _initialSelectedItemIndex;
        public int InitialSelectedItemIndex
        {
            get => _initialSelectedItemIndex;
            private set
            {
                if (_initialSelectedItemIndex == value)
                    return;
                _initialSelectedItemIndex = value;
                RaisePropertyChanged(() => InitialSelectedItemIndex);
            }
        }

        public IMvxAsyncCommand PlaceTradeCommand { get; }
        public IMvxCommand TryAgainCommand { get; }
        public IMvxAsyncCommand CancelCommand { get; }

        private ITradeTicketOrderTypesPO<ITradeTicketCryptoMarketOrderPO> _tradeTicketOrderTypesPO;

        public ITradeTicketOrderTypesPO<ITradeTicketCryptoMarketOrderPO> TradeTicketOrderTypesPO
        {
            get => _tradeTicketOrderTypesPO;
            private set
            {
                // Equality check prevents redundant notifications for dependent properties when
                // the same PO is assigned again.
                if (Equals(_tradeTicketOrderTypesPO, value))
                    return;
                _tradeTicketOrderTypesPO = value;
                RaisePropertyChanged(nameof(CurrentSegment));
                RaisePropertyChanged(nameof(TradeCostVisible));
                RaisePropertyChanged(nameof(TransactionType));
                RaisePropertyChanged(nameof(TradeTicketOrderTypesPO));
            }
        }

        public ITradeErrorPO CurrentError => _currentError;

        /// <summary>
        /// The main button hides while the keyboard is up or while an error offers a retry.
        /// </summary>
        public bool IsMainButtonVisible => !IsKeyBoardVisible && !CanRetry;

        public bool CanRetry => CurrentError != null;

        /// <summary>
        /// Trade cost shows when the selected segment allows it for the selector's market status
        /// and direction, and no error is pending.
        /// </summary>
        public bool TradeCostVisible => CurrentSegment.ShouldShowTradeCost(MarketDirectionSelectionPO.MarketStatus, MarketDirectionSelectionPO.Direction) && !CanRetry;

        private bool _isKeyBoardVisible;

        public bool IsKeyBoardVisible
        {
            get => _isKeyBoardVisible;
            set
            {
                if (_isKeyBoardVisible == value)
                    return;
                _isKeyBoardVisible = value;
                RaisePropertyChanged(() => IsMainButtonVisible);
                RaisePropertyChanged(() => IsDisclaimerVisible);
                RaisePropertyChanged(() => IsKeyBoardVisible);
            }
        }

        


        private MarketDirectionSelectionPO _marketDirectionSelectionPO;

        public MarketDirectionSelectionPO MarketDirectionSelectionPO
        {
            get => _marketDirectionSelectionPO;
            private set
            {
                if (Equals(_marketDirectionSelectionPO, value))
                    return;
                _marketDirectionSelectionPO = value;
                RaisePropertyChanged(() => CurrentDirection);
                RaisePropertyChanged(() => TransactionType);
                RaisePropertyChanged(() => ProceedsDisclaimer);
                RaisePropertyChanged(() => TradeCostVisible);
                RaisePropertyChanged(() => MarketDirectionSelectionPO);
            }
        }

        public bool IsDisclaimerVisible => !IsKeyBoardVisible;

        private IMarket _market;

        public IMarket Market
        {
            get => _market;
            private set
            {
                if (Equals(_market, value))
                    return;
                _market = value;
                RaisePropertyChanged(() => Market);
            }
        }

        /// <summary>
        /// True only when trade confirmation is off, editing is locked and there is no error. For
        /// example, with confirmation off, placing a trade locks editing and IsBusy stays true
        /// until the response unlocks editing or sets an error.
        /// </summary>
        public override bool IsBusy => !_hasConfirmation && !EditEnabled && CurrentError == null;

        /// <summary>
        /// The proceeds disclaimer applies only to sells, and null hides it for buys.
        /// </summary>
        public string ProceedsDisclaimer => CurrentDirection == Direction.Sell ? _cryptoDisclaimerProvider.ProceedsDisclaimer : null;

        public IZeroHashDisclaimerPO ZeroHashDisclaimer => _cryptoDisclaimerProvider.Disclaimer;

        private MarketStatusSummary MarketStatus
        {
            get => _marketStatus;
            set
            {
                if (_marketStatus == value)
                    return;
                _marketStatus = value;
                RaisePropertyChanged(() => MarketStatus);
                // Each distinct status schedules a throttled refresh and does not wait for it.
                _marketStatusFunctionThrottler.Throttle().FireAndForget();
            }
        }


        public override void Prepare(ITradeTicketV2ViewModelParams parameter)
        {
            // Title and Market are set before the POs are built, because the order types factory
            // takes Market.
            base.Prepare(parameter);
            Title = parameter.Market.Name;
            Market = parameter.Market;

            // Direction buttons are enabled for Normal and Closed markets, and the status label is
            // shown only for Frozen.
            MarketDirectionSelectionPO = new MarketDirectionSelectionPO(MarketDirectionSelector.CiMarketDirectionSegmentedControlSchemes.TradeTicket, null, null, false, parameter.Direction)
            {
                AcceptedStatesForEnabledButtons = new[] { MarketStatusSummary.Normal, MarketStatusSummary.Closed },
                AcceptedStatesForVisibleMarketStatus = new List<MarketStatusSummary>()
                {
                    MarketStatusSummary.Frozen
                }
            };

            TradeTicketOrderTypesPO = _cryptoTradeTicketOrderTypesPOFactory.Create(MarketDirectionSelectionPO, Market);
            // A non-zero quantity from navigation is applied to the selected segment at once.
            if (parameter.Quantity != 0)
                UpdateDefaultQuantity(parameter.Quantity);

            // A zero quantity defers to TrySetDefaultQuantity during InitializeViewModel.
            _shouldSetDefaultQuantity = parameter.Quantity == default(decimal);
        }

        public override void OnAttachEvents()
        {
            base.OnAttachEvents();
            _chartDataAdapter.AttachObservers();
            // The subscription is kept so that OnDetachEvents can dispose it.
            _marketPriceSubscription = _marketPriceObserver.GetMarketPriceObservable(Market.Id).Subscribe(OnMarketPriceChanged);
            MarketDirectionSelectionPO.DirectionChanged += OnDirectionChanged;

            // These handlers are removed from the same PO instances in OnDetachEvents, so the POs
            // must not be replaced while events are attached.
            TradeTicketOrderTypesPO.SelectedItemPropertyChanged += TradeTicketOrderTypesPOOnSelectedItemPropertyChanged;
            TradeTicketOrderTypesPO.PropertyChanged += TradeTicketOrderTypesPO_PropertyChanged;
        }

        public override void OnDetachEvents()
        {
            base.OnDetachEvents();
            _chartDataAdapter.DetachObservers();
            _marketPriceSubscription?.Dispose();
            MarketDirectionSelectionPO.DirectionChanged -= OnDirectionChanged;

            TradeTicketOrderTypesPO.SelectedItemPropertyChanged -= TradeTicketOrderTypesPOOnSelectedItemPropertyChanged;
            TradeTicketOrderTypesPO.PropertyChanged -= TradeTicketOrderTypesPO_PropertyChanged;
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Removes the margin handler that InitializeViewModel attached, if a margin was
            // loaded.
            if (_margin != null)
                _margin.PropertyChanged -= MarginOnPropertyChanged;

            // Cancelling the throttler stops a pending status refresh from running after the view
            // is gone.
            _marketStatusFunctionThrottler.Cancel();
            base.ViewDestroy(viewFinishing);
        }

        public override void ViewResume()
        {
            base.ViewResume();
            // Refreshes the market details on every resume without waiting for the result.
            UpdateMarket().FireAndForget();
        }

        #region chart

        /// <summary>
        /// Returns at most one temporary order built from the entered quantity, or the shared empty
        /// list when there is nothing valid to draw.
        /// </summary>
        public IList<IChartOrder> GetChartOrders()
        {
            decimal GetQuantity()
            {
                // Rounds the raw quantity to the market's quantity decimal places before it is
                // checked and drawn.
                return _formattedDecimalFactory.Create(CurrentSegment.Quantity, Market.QuantityDecimalPlaces, false).Value;
            }

            // No order is drawn when there is no transaction type or when the type is
            // BuyCreditDiscontinued.
            if (TransactionType == TransactionTypeWithDirectionV2.None || TransactionType == TransactionTypeWithDirectionV2.BuyCreditDiscontinued)
                return ChartData.EmptyOrders;

            var quantity = GetQuantity();

            if (quantity == decimal.Zero || CurrentSegment.ValidationErrors.Any() || CurrentError != null)
                return ChartData.EmptyOrders;

            // The order carries the current direction and a zero price formatted to the market's
            // price precision.
            var tempOrder = new ChartOrder(3L, null, null, Market.Id, Market.Name, quantity,
                MarketDirectionSelectionPO.Direction, _formattedDecimalFactory.Create(0, Market.GetPricePrecision(), false).Value,
                OrderV2Type.TradeQuantity, null, null);

            var orders = new List<IChartOrder> {tempOrder};
            return orders;
        }

        public int GetMarketPrecision()
        {
            return Market.GetPricePrecision();
        }


        /// <summary>
        /// The ticket contributes no positions to the chart.
        /// </summary>
        public IList<IChartPosition> GetChartPositions(Func<PositionId, Money?> pnlProvider)
        {
            return new List<IChartPosition>();
        }
        #endregion

        /// <summary>
        /// The order matters. Price and margin are loaded before tradeable funds are pushed,
        /// editing is enabled before the confirmation preference is read, and the chart source is
        /// set last so that its first read sees the default quantity.
        /// </summary>
        protected override async Task InitializeViewModel()
        {
            await base.InitializeViewModel();

            _marketPrice = await _marketPriceObserver.GetMarketPrice(Market.Id);
            _margin = await _marginPool.Get();

            UpdateTradeableFunds();

            if (_margin != null)
                _margin.PropertyChanged += MarginOnPropertyChanged;

            // Tells the view which item to show first, as the index of the selected segment in the
            // collection.
            InitialSelectedItemIndex = TradeTicketOrderTypesPO.CollectionItems.IndexOf(TradeTicketOrderTypesPO.SelectedCollectionItem);
            SetEditable(true);

            _hasConfirmation = await GetConfirmationValue();

            if (_shouldSetDefaultQuantity)
                await TrySetDefaultQuantity();

            _chartDataAdapter.SetSource(this);
        }

        /// <summary>
        /// Clears what the selected segment holds after a chart cancel and asks the chart to
        /// redraw.
        /// </summary>
        private void ResetChartData(int transactionId)
        {
            CurrentSegment.ResetDataAfterCancellingFromChart();
            UpdateChartPositions();
        }

        /// <summary>
        /// Called without an argument from OnDirectionChanged, so the selected segment receives a
        /// null quantity. A missing selection is skipped.
        /// </summary>
        private void UpdateDefaultQuantity(decimal? quantity = default(decimal?))
        {
            var currentSegment = TradeTicketOrderTypesPO.SelectedCollectionItem;
            currentSegment?.UpdateQuantity(quantity);
        }

        private void MarginOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateTradeableFunds();
        }

        /// <summary>
        /// Pushes the margin's tradeable funds only to the selected segment, and returns when no
        /// margin was loaded.
        /// </summary>
        private void UpdateTradeableFunds()
        {
            if (_margin == null)
                return;

            var currentSegment = TradeTicketOrderTypesPO.SelectedCollectionItem;
            currentSegment?.UpdateTradeableFunds(_margin.TradeableFunds);
        }

        /// <summary>
        /// Editing is locked first, so the command cannot run again and the inputs are frozen while
        /// the order is in flight.
        /// </summary>
        private async Task ExecutePlaceTradeCommand()
        {
            SetEditable(false);

            var response =
                await TradeTicketOrderTypesPO.SelectedCollectionItem.PlaceOrder(Market, CurrentDirection);

            // A null response unlocks the ticket without setting an error or raising the state
            // properties below.
            if (response == null)
            {
                SetEditable(true);
                
                return;
            }

            // A timeout sets a localized error and leaves editing locked until TryAgain.
            if (response.OrderV2ExecutionResult == OrderV2ExecutionResult.Timeout)
            {
                _currentError = new TradeErrorPO(null, LocalizationProvider["OrderTimeoutError"]);
            }
            else if (response.OrderV2ExecutionResult == OrderV2ExecutionResult.InvalidToken)
            {
                SetEditable(true);
            }
            else if (response.OrderV2ExecutionResult != OrderV2ExecutionResult.Success)
            {
                // Any other non-success result lets the selected segment build the error from the
                // response.
                _currentError = TradeTicketOrderTypesPO.SelectedCollectionItem.HandleErrorResponse(response);
            }
            else
            {
                await HandleOrderResponse(response.PlaceOrderV2Response);
            }

            // These raises run after every branch above, so the error, retry, button, trade-cost
            // and busy states all reflect the outcome.
            RaisePropertyChanged(nameof(CurrentError)).FireAndForget();
            RaisePropertyChanged(nameof(CanRetry)).FireAndForget();
            RaisePropertyChanged(nameof(IsMainButtonVisible)).FireAndForget();
            RaisePropertyChanged(nameof(TradeCostVisible)).FireAndForget();
            RaisePropertyChanged(nameof(IsBusy)).FireAndForget();
        }

        /// <summary>
        /// Open, partially filled and filled orders save the quantity and leave the ticket locked.
        /// Parked orders save it and unlock editing. Rejected and closed orders set an error, and
        /// any other status changes nothing.
        /// </summary>
        private async Task HandleOrderResponse(IPlaceOrderV2Response response)
        {
            switch (response.OrderStatus)
            {
                case OrderStatus.Open:
                case OrderStatus.PartialFill:
                case OrderStatus.Filled:
                    await TrySaveLastTradeQuantity();
                    break;
                case OrderStatus.Parked:
                    await TrySaveLastTradeQuantity();
                    SetEditable(true);
                    break;
                case OrderStatus.Rejected:
                case OrderStatus.Closed:
                {
                        // The rejection reason is translated from its id and appended to the
                        // localized prefix on a new line.
                        var rejectedReason = _systemValuesRepository.GetTranslation(SystemLookupType.OrderRejectionReasons,
                        response.OrderRejectionReasonId);
                        var message = LocalizationProvider["RequestHasBeenRejected"] + Environment.NewLine + rejectedReason;
                        _currentError = new TradeErrorPO(null, message);
                    break;
                }
            }
        }

        private async Task TrySaveLastTradeQuantity()
        {
            // Quantity is read through Value, so a quantity must be entered when an order
            // succeeds.
            await _preferredMarketQuantityService.SaveQuantityForMarket(Market.Id, CurrentSegment.Quantity.Value);
        }

        /// <summary>
        /// Hides the chart, and shows its hook only when editing is on and no error message is set.
        /// The flag is copied to every segment and the direction selector is made read-only when
        /// editing is off, then the place command re-checks CanExecute.
        /// </summary>
        private void SetEditable(bool editEnabled)
        {
            ChartVisible = false;
            ChartHookVisible = editEnabled && string.IsNullOrWhiteSpace(CurrentError?.Message);
            EditEnabled = editEnabled;
            foreach (var item in TradeTicketOrderTypesPO.CollectionItems)
                item.EditEnabled = editEnabled;
            MarketDirectionSelectionPO.IsReadOnly = !editEnabled;
            PlaceTradeCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Requires editing to be on, the selected segment to accept the last known market status
        /// and direction, and no pending error.
        /// </summary>
        private bool CanExecutePlaceTradeCommand()
        {
            if (!EditEnabled)
                return false;
            
            return TradeTicketOrderTypesPO.SelectedCollectionItem.CanPlaceOrder(_marketPrice.MarketStatusSummary, CurrentDirection) && CurrentError == null;
        }

        /// <summary>
        /// Refreshes every direction-dependent property, then reloads chart data and passes a null
        /// quantity to the selected segment.
        /// </summary>
        private void OnDirectionChanged(Direction direction)
        {
            RaisePropertyChanged(() => CurrentDirection).FireAndForget();
            RaisePropertyChanged(() => TransactionType).FireAndForget();
            RaisePropertyChanged(() => ProceedsDisclaimer).FireAndForget();
            RaisePropertyChanged(() => TradeCostVisible).FireAndForget();

            UpdateTradeTicketV2SourceIfNeeded();
            UpdateChartPositions();
            UpdateDefaultQuantity();
        }

        /// <summary>
        /// Reacts only when a different segment is selected. Any error is cleared, the
        /// segment-dependent properties are refreshed and the place command re-checks CanExecute.
        /// </summary>
        private void TradeTicketOrderTypesPO_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ITradeTicketOrderTypesPO<ITradeTicketCryptoMarketOrderPO>.SelectedCollectionItem))
                return;

            _currentError = null;
            TradeTicketOrderTypesPOOnCurrentSegmentChanged();
            OnPlaceTradeTradeOrderCanExecuteChanged();
        }

        /// <summary>
        /// The price is stored first, so the status setter, the selector update and the order
        /// summary all see the new value.
        /// </summary>
        private void OnMarketPriceChanged(MarketPrice marketPrice)
        {
            _marketPrice = marketPrice;
            Market.UpdateMarketPrice(marketPrice);
            MarketStatus = marketPrice.MarketStatusSummary;
            MarketDirectionSelectionPO.Update(marketPrice.ToUpdateParam());

            TradeTicketOrderTypesPO.SelectedCollectionItem?.CalculateOrderSummary(_marketPrice);
        }

        /// <summary>
        /// Leaves the source untouched while it is Unknown. Otherwise Buy maps to MarketBuy and
        /// Sell maps to MarketSell.
        /// </summary>
        private void UpdateTradeTicketV2SourceIfNeeded()
        {
            if (_tradeTicketV2Source == TradeTicketV2Source.Unknown)
                return;

            if (CurrentDirection == Direction.Buy)
                _tradeTicketV2Source = TradeTicketV2Source.MarketBuy;
            else if (CurrentDirection == Direction.Sell)
                _tradeTicketV2Source = TradeTicketV2Source.MarketSell;
        }

        /// <summary>
        /// Raises the spotlight interaction, refreshes the segment-dependent properties, hides the
        /// chart and schedules a chart update.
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
        /// Run by the throttler, which dispatches the raise and the view refresh to the main
        /// thread.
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
        /// Closes this view model, passing along the command's cancellation token.
        /// </summary>
        private Task NavigateBack(CancellationToken cancellationToken)
        {
            return NavigationService.Close(this, cancellationToken);
        }

        private void OnPlaceTradeTradeOrderCanExecuteChanged()
        {
            PlaceTradeCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The error is cleared before SetEditable, so the chart hook visibility is computed with
        /// no error message.
        /// </summary>
        private void TryAgain()
        {
            _currentError = null;
            SetEditable(true);
            RaisePropertyChanged(nameof(CanRetry));
            RaisePropertyChanged(nameof(IsMainButtonVisible));
        }

        /// <summary>
        /// A quantity edit unlocks the direction selector, clears any error, re-checks the place
        /// command and redraws the chart.
        /// </summary>
        private void TradeTicketOrderTypesPOOnSelectedItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ITradeTicketCryptoMarketOrderPO.Quantity))
            {
              
                MarketDirectionSelectionPO.IsReadOnly = false;
                _currentError = null;
                OnPlaceTradeTradeOrderCanExecuteChanged();
                UpdateChartPositions();
                return;
            }

            // A change in QuantityError only re-checks whether the place command can execute.
            if (e.PropertyName == nameof(PresentationObjects.Base.TradeTicketOrderTypePOBase.QuantityError))
            
                OnPlaceTradeTradeOrderCanExecuteChanged();
        }

        /// <summary>
        /// A missing preference counts as confirmation on.
        /// </summary>
        private async Task<bool> GetConfirmationValue()
        {
            var confirmationItem = await _clientPreferencesRepository.Get<bool?>("TRADE_CONFIRMATION");
            return confirmationItem?.Value ?? true;
        }

        private void UpdateChartPositions()
        {
            _chartDataAdapter.ScheduleChartUpdate();
        }

        /// <summary>
        /// Only a quantity that is present and non-zero replaces the selected segment's quantity.
        /// </summary>
        private async Task TrySetDefaultQuantity()
        {
            var defaultQuantity = await GetDefaultQuantity(CurrentDirection);
            if (defaultQuantity.HasValue && defaultQuantity != default(decimal))
                CurrentSegment.Quantity = defaultQuantity;
        }

        /// <summary>
        /// Buys use the saved preferred quantity for the market, sells use the open position's
        /// quantity, and any other direction throws.
        /// </summary>
        private Task<decimal?> GetDefaultQuantity(Direction direction)
        {
            return direction switch
            {
                Direction.Buy => GetPreferredMarketQuantity(),
                Direction.Sell => GetOpenPositionQuantity(),
                _ => throw new ArgumentOutOfRangeException(nameof(direction))
            };
        }

        /// <summary>
        /// Takes the first open position's quantity for the market. With no position the result is
        /// empty or zero, and TrySetDefaultQuantity skips both.
        /// </summary>
        private async Task<decimal?> GetOpenPositionQuantity()
        {
            var openPositions = await _openPositionsPool.GetOpenPositionsForMarket(Market.Id);
            return openPositions
                .Select(p => p.Quantity.Value)
                .FirstOrDefault();
        }

        private async Task UpdateMarket()
        {
            // The market id is cast to int for the cache refresher, and the refreshed data is
            // merged into the existing Market object.
            var refreshedMarket = await _marketsCacheRefresher.GetRefreshedMarket((int) Market.Id);
            Market.Update(refreshedMarket);
        }

        /// <summary>
        /// Returns the quantity last saved for this market by TrySaveLastTradeQuantity after a
        /// successful order.
        /// </summary>
        private async Task<decimal?> GetPreferredMarketQuantity()
        {
            var quantity = await _preferredMarketQuantityService.GetQuantityForMarket(Market.Id);
            return quantity;
        }
    }
}
