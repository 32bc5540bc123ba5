/*
 * Backs a trade ticket. It collects a quantity, a direction, an optional knockout level and stop,
 * limit and auto-rollover options. When these inputs, currency rates or (for knockout markets)
 * margin change, it runs a trade simulation and writes the result into the margin, pip and
 * price-adjustment fields. Streaming prices, currency-rate refreshes, margin property changes and
 * open-position pool updates are wired in OnAttachEvents and removed in OnDetachEvents. Their
 * handlers refresh the simulation, estimated price, available funds or NFA position data. Setting
 * Quote switches quoting state and pushes offer and bid adjustments to the trade ticket. The
 * place-order command exists only after OnTradeTicketSet builds it, and the class also serves
 * chart data for the pending trade and its stop and limit orders.
 */
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Parameters;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.Options.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Transactions;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Messenger.Observers.Trade;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Orders;
using FenvaRex.Mobile.Core.PresentationObjects.Positions;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FluentValidation.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Timers;
using MapsterMapper;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.Charts.DataAdapter.Extensions;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.Shared.Abstractions.Values;
using SOLRIRO.TradeTicketV1.Application.Converters;

namespace FenvaRex.Mobile.Core.ViewModels
{
    /// <summary>
    /// Serves as a chart data source through GetChartOrders, GetMarketPrecision and
    /// GetChartPositions, built from the current ticket inputs and the last received market price.
    /// </summary>
    public class TradeViewModel : TransactionViewModelBase, ITradeViewModel, SOLRIRO.Charts.DataAdapter.Adapters.Interfaces.IChartDataSource
    {
        /// <summary>
        /// Also supplies the validation errors exposed through Errors, so errors reflect this
        /// builder's state.
        /// </summary>
        private readonly IPlaceTradeCommandBuilder _placeTradeCommandBuilder;

        private readonly ICancelQuoteWithSnackbarAction _cancelQuoteWithSnackbarAction;
        private readonly ICheckPositionsForNfaUserContextAction _checkPositionsForNfaUserContextAction;
        private readonly ISimulateTradeAction _simulateTradeAction;
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly IAutoRolloverTransactionOptionFactory _autoRolloverTransactionOptionFactory;
        private readonly IKnockoutTransactionOptionFactory _knockoutTransactionOptionFactory;
        private readonly IFxCurrencyRatesRefresher _fxCurrencyRatesRefresher;
        private readonly IMarginRequiredCalculator _marginRequiredCalculator;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IDigitalGoldEstimatedValueStringConverter _digitalGoldEstimatedValueStringConverter;
        private readonly IMapper _mapper;
        private readonly IUserRepository _userRepository;
        private readonly IMarginPool _marginPool;
        /// <summary>
        /// Stays null until OnTradeTicketSet runs, so PlaceTransactionCommand returns null before a
        /// trade ticket is attached.
        /// </summary>
        private IMvxAsyncCommand _placeOrderCommand;

        /// <summary>
        /// Starts as a fresh instance so the constructor can hand it to the NFA positions action as
        /// its data context before anything else is assigned.
        /// </summary>
        private IAssociatedPositionsPO _associatedPositionsPO = new AssociatedPositionsPO();
        /// <summary>
        /// Filled from the margin pool in InitializeViewModel and may stay null; every handler that
        /// touches it checks for null first.
        /// </summary>
        private IMargin _margin;
        private bool _isQuotingInProgress;
        private QuoteChange _quote;
        private IKnockoutLevelPO _selectedKnockoutLevel;
        private IDisposable _associatedPositionsSubscription;
        private IDisposable _currencyRatesAvailabilitySubscription;
        /// <summary>
        /// Last price pushed by the market price subscription; it is null until the first emission,
        /// which GetChartPositions guards against.
        /// </summary>
        private MarketPrice _marketPrice;
        private string estimatedPriceLabel;
        private IAutoRolloverSelectableTransactionOption _autoRolloverOption;
        private string _quoteExpirationTime;
        private bool _isRequestSent;
        private QuoteStatus _quoteCurrentStatus;

        /// <summary>
        /// Stores the dependencies and configures the actions. The run-quote, cancel-quote and
        /// add-funds builders are bound to this view model right here and are not kept as separate
        /// fields.
        /// </summary>
        public TradeViewModel(
            IMarginPool marginPool,
            IPlaceTradeCommandBuilder placeTradeCommandBuilder,
            IRunQuoteDataContextResultAction runQuoteDataContextResultAction,
            ICancelQuoteWithSnackbarAction cancelQuoteWithSnackbarAction,
            IAutoRolloverTransactionOptionFactory autoRolloverTransactionOptionFactory,
            ICheckPositionsForNfaUserContextAction checkPositionsForNfaUserContextAction,
            ISimulateTradeAction simulateTradeAction,
            IOpenPositionsPool openPositionsPool,
            IKnockoutTransactionOptionFactory knockoutTransactionOptionFactory,
            IAddFundsCommandBuilder addFundsCommandBuilder,
            IFxCurrencyRatesRefresher fxCurrencyRatesRefresher,
            IMarginRequiredCalculator marginRequiredCalculator,
            IFormattedDecimalFactory formattedDecimalFactory,
            IDigitalGoldEstimatedValueStringConverter digitalGoldEstimatedValueStringConverter,
            IMapper mapper,
            IUserRepository userRepository)
        {
            _marginPool = marginPool;
            _placeTradeCommandBuilder = placeTradeCommandBuilder;
            _autoRolloverTransactionOptionFactory = autoRolloverTransactionOptionFactory;
            _checkPositionsForNfaUserContextAction = checkPositionsForNfaUserContextAction;
            _simulateTradeAction = simulateTradeAction;
            _openPositionsPool = openPositionsPool;
            _knockoutTransactionOptionFactory = knockoutTransactionOptionFactory;
            _fxCurrencyRatesRefresher = fxCurrencyRatesRefresher;
            _marginRequiredCalculator = marginRequiredCalculator;
            _formattedDecimalFactory = formattedDecimalFactory;
            _digitalGoldEstimatedValueStringConverter = digitalGoldEstimatedValueStringConverter;
            _mapper = mapper;
            _userRepository = userRepository;

            _simulateTradeAction.AttachInvocationOrigin(InvocationOrigin.ViewModel);
            // The NFA check is bound to the PO instance that exists at construction time.
            _checkPositionsForNfaUserContextAction
                .AttachDataContext(AssociatedPositionsPO)
                .AttachInvocationOrigin(InvocationOrigin.ViewModel);
            // The quote action runs against this view model, which is how Quote and the quote
            // status properties get written.
            RunQuoteAction = runQuoteDataContextResultAction
                .AttachDataContext(this)
                .AttachActionSource(ActionSource.Primary)
                .AttachInvocationOrigin(InvocationOrigin.Command);
            _cancelQuoteWithSnackbarAction = cancelQuoteWithSnackbarAction
                .AttachDataContext(this)
                .AttachActionSource(ActionSource.Quote)
                .AttachInvocationOrigin(InvocationOrigin.ViewModel);

            // The add-funds command is reused as the tap handler for quantity errors.
            QuantityErrorTappedCommand = addFundsCommandBuilder
                .AttachDataContext(this)
                .BuildCommand();
        }

        public IMvxAsyncCommand QuantityErrorTappedCommand { get; }

        public IPosition TransactionResult { get; }
        public bool IsNfaUser => UserRoles.IsNfaUser;
        public bool ShouldShowEstimatedPrice => UserRoles.IsDigitalGoldUser;

        /// <summary>
        /// Ordinal comparison skips the change notification when the same text is set again.
        /// </summary>
        public string EstimatedPriceLabel
        {
            get { return estimatedPriceLabel; }
            private set
            {
                if (string.Equals(estimatedPriceLabel, value, StringComparison.Ordinal))
                    return;

                estimatedPriceLabel = value;
                RaisePropertyChanged(() => EstimatedPriceLabel);
            }
        }

        /// <summary>
        /// Also raises AssociatedStopLimitHolder, because that property reads through the PO and
        /// changes when the PO is replaced.
        /// </summary>
        public IAssociatedPositionsPO AssociatedPositionsPO
        {
            get { return _associatedPositionsPO; }
            set
            {
                if (Equals(_associatedPositionsPO, value))
                    return;

                _associatedPositionsPO = value;
                RaisePropertyChanged(() => AssociatedStopLimitHolder);
                RaisePropertyChanged(() => AssociatedPositionsPO);
            }
        }

        public bool AmountEnabled => true;
        /// <summary>
        /// The digital gold label takes priority over the knockout label; other users get the
        /// knockout or plain amount text depending on the market.
        /// </summary>
        public override string AmountLabelText
        {
            get
            {
                if (UserRoles.IsDigitalGoldUser)
                    return LocalizationProvider["TradeTicketDigitalGold_Quantity"];

                return LocalizationProvider[IsKnockoutMarket? "KnockoutsTradeTicketAmount" : "Amount"];
            }
        }

        public override string AmountPlaceholder
        {
            get
            {
                if (UserRoles.IsDigitalGoldUser)
                    return LocalizationProvider["TradeTicketDigitalGold_QuantityPlaceholder"];

                return LocalizationProvider["MiniTradeTicketAmountPlaceholder"];
            }
        }

        /// <summary>
        /// Replacing the level changes the computed KnockoutTransactionOption, so that property is
        /// raised as well. The new level, or null when cleared, is pushed into the stop and limit
        /// options, and a simulation is started without awaiting it.
        /// </summary>
        public IKnockoutLevelPO SelectedKnockoutLevel
        {
            get => _selectedKnockoutLevel;
            set
            {
                if (Equals(_selectedKnockoutLevel, value))
                    return;

                _selectedKnockoutLevel = value;
                RaisePropertyChanged(() => KnockoutTransactionOption);
                RaisePropertyChanged(() => SelectedKnockoutLevel);
                UpdateKnockoutLevelOnStopLimitOptions(_selectedKnockoutLevel?.FormattedValue?.Value);
                TryTriggerSimulation().FireAndForget();
            }
        }

        public IRunQuoteDataContextResultAction RunQuoteAction { get; }
        /// <summary>
        /// Returns null when no command builder is present.
        /// </summary>
        public override IList<ValidationFailure> Errors => _placeTradeCommandBuilder?.Errors;

        /// <summary>
        /// Every quantity change, including a reset to null, starts a simulation without awaiting
        /// it.
        /// </summary>
        public override decimal? Quantity
        {
            get => base.Quantity;
            set
            {
                base.Quantity = value;
                TryTriggerSimulation().FireAndForget();
            }
        }

        public IAutoRolloverSelectableTransactionOption AutoRolloverOption
        {
            get { return _autoRolloverOption; }
            set
            {
                if (Equals(_autoRolloverOption, value))
                    return;

                _autoRolloverOption = value;
                RaisePropertyChanged(() => AutoRolloverOption);
            }
        }

        /// <summary>
        /// Built anew on every read from the current market, direction, quantity and level; it is
        /// null whenever no knockout level is selected.
        /// </summary>
        public IKnockoutTransactionOption KnockoutTransactionOption =>
            SelectedKnockoutLevel == null
                ? null
                : _knockoutTransactionOptionFactory.Create(Market, Direction, Quantity, SelectedKnockoutLevel.FormattedValue.Value);

        public string QuoteExpirationTime
        {
            get { return _quoteExpirationTime; }
            set
            {
                if (string.Equals(_quoteExpirationTime, value, StringComparison.Ordinal))
                    return;

                _quoteExpirationTime = value;
                RaisePropertyChanged(() => QuoteExpirationTime);
            }
        }

        /// <summary>
        /// Only the switch to true publishes a request to hide the chart; turning quoting off
        /// publishes nothing.
        /// </summary>
        public bool IsQuotingInProgress
        {
            get { return _isQuotingInProgress; }
            set
            {
                if (_isQuotingInProgress == value)
                    return;

                _isQuotingInProgress = value;
                RaisePropertyChanged(() => IsQuotingInProgress);

                if (_isQuotingInProgress)
                    Messenger.Publish(new ChartVisibilityChangeRequestedMessage(this, false));
            }
        }

        public bool IsRequestSent
        {
            get { return _isRequestSent; }
            set
            {
                if (_isRequestSent == value)
                    return;

                _isRequestSent = value;
                RaisePropertyChanged(() => IsRequestSent);
            }
        }

        public QuoteStatus QuoteCurrentStatus
        {
            get { return _quoteCurrentStatus; }
            set
            {
                if (_quoteCurrentStatus == value)
                    return;

                _quoteCurrentStatus = value;
                RaisePropertyChanged(() => QuoteCurrentStatus);
            }
        }

        /// <summary>
        /// Has no equality check, so every assignment raises a notification. A null quote clears
        /// quoting and resets both pricing adjustments to zero; a non-null quote applies its offer
        /// and bid adjustments.
        /// </summary>
        public QuoteChange Quote
        {
            get { return _quote; }
            set
            {
                _quote = value;
                RaisePropertyChanged(() => Quote);

                if (value == null)
                {
                    IsQuotingInProgress = false;
                    SetAdjustmentsToPricing(0, 0);
                }
                else
                {
                    IsQuotingInProgress = true;
                    SetAdjustmentsToPricing(value.OfferAdjust, value.BidAdjust);
                }
            }
        }

        public override IMvxAsyncCommand PlaceTransactionCommand => _placeOrderCommand;
        public override bool IsSimulationVisible => true;

        /// <summary>
        /// Backing field for AdjustPriceValue, which only SetSimulationValues writes after a
        /// successful simulation.
        /// </summary>
        private decimal adjustPriceValue;

        public decimal AdjustPriceValue
        {
            get => adjustPriceValue;

            private set
            {
                if (decimal.Equals(adjustPriceValue, value))
                    return;

                adjustPriceValue = value;
                RaisePropertyChanged(() => AdjustPriceValue);
            }
        }

        /// <summary>
        /// Stored inside the associated positions PO rather than in a field here, so replacing the
        /// PO also changes this value.
        /// </summary>
        private IPosition AssociatedStopLimitHolder
        {
            get => AssociatedPositionsPO.AssociatedStopLimitHolder;
            set
            {
                if (Equals(AssociatedStopLimitHolder, value))
                    return;

                AssociatedPositionsPO.AssociatedStopLimitHolder = value;
                RaisePropertyChanged(() => AssociatedStopLimitHolder);
            }
        }

        private bool IsKnockoutMarket => Market.IsKnockout;
        private bool IsDMAUser => UserRoles.IsDMAUser;

        /// <summary>
        /// Any quote left running from an earlier display of the view is cancelled when the view
        /// starts.
        /// </summary>
        public override void ViewStart()
        {
            base.ViewStart();
            CancelQuote();
        }

        public void CancelQuote()
        {
            RunQuoteAction?.Cancel();
        }

        /// <summary>
        /// Writes the backing field directly instead of using the Quote setter.
        /// IsQuotingInProgress, the pricing adjustments and property notifications are therefore
        /// left untouched.
        /// </summary>
        public void CancelQuoteSilently()
        {
            RunQuoteAction?.CancelSilently();
            _quote = null;
        }

        /// <summary>
        /// After the base reset, the quote is dropped silently. For NFA users the stop/limit holder
        /// is cleared and the transaction options are rebuilt from scratch, so the NFA position
        /// check runs again.
        /// </summary>
        public override async Task ResetValues()
        {
            await base.ResetValues();

            CancelQuoteSilently();
            if (IsNfaUser)
            {
                AssociatedStopLimitHolder = null;
                ClearTransactionOptions();
                await InitializeTransactionOptions();
            }
        }

        /// <summary>
        /// After a reconnect the pending quote is cancelled through the action that shows a
        /// snackbar.
        /// </summary>
        public override void OnConnectionRestored()
        {
            base.OnConnectionRestored();
            CancelQuoteWithSnackbar();
        }

        public void CancelQuoteWithSnackbar() => _cancelQuoteWithSnackbarAction.ExecuteGuarded();

        /// <summary>
        /// Skipped when there is no market or no simulate action, and on knockout markets until a
        /// level is chosen. A null simulation result switches the fields to placeholders instead of
        /// values.
        /// </summary>
        public override async Task TryTriggerSimulation()
        {
            var isKnockoutLevelSet = SelectedKnockoutLevel != null;

            if (Market == null || _simulateTradeAction == null || (IsKnockoutMarket && !isKnockoutLevelSet))
                return;

            // Auto-rollover counts as on only when the option exists and is explicitly selected; a
            // null option passes false.
            var simulation = await _simulateTradeAction.ExecuteGuarded(new TradeSimulationParams(Market,
                _marketPrice,
                SelectedKnockoutLevel?.FormattedValue?.Value,
                Quantity,
                Direction,
                this,
                AutoRolloverOption?.Selected == true,
                TakeProfitOption,
                StopLossOption,
                KnockoutTransactionOption));

            if (simulation == null)
            {
                SetSimulationPlaceholders();

                return;
            }

            SetSimulationValues(simulation);
        }

        /// <summary>
        /// Each price is stored for later simulations and chart positions, and forwarded to the
        /// stop-loss and take-profit options. It also drives the NFA position check for non-DMA NFA
        /// users, the option-market margin and the estimated price.
        /// </summary>
        public override IDisposable SubscribeMarketPrice(IObservable<MarketPrice> marketPriceObservable)
        {
            return marketPriceObservable.Subscribe(marketPrice =>
            {
                _marketPrice = marketPrice;

                MarketStatusSummary = marketPrice.MarketStatusSummary;
                StopLossOption.UpdateMarketPrice(marketPrice);
                TakeProfitOption.UpdateMarketPrice(marketPrice);

                if (IsNfaUser && !IsDMAUser)
                    UpdatePropertiesForNfaUser().FireAndForget();

                if (Market.IsOptionMarket())
                    CalculateMarginRequiredForOptionsMarket();

                CalculateEstimatedPrice();
            });
        }

        /// <summary>
        /// Assigning Quantity here goes through the override and starts a simulation. NFA users are
        /// always switched to the advanced ticket.
        /// </summary>
        public override void Prepare(ITradeOrderPrepareParams parameter)
        {
            base.Prepare(parameter);

            Quantity = parameter.Quantity;

            if (IsNfaUser) IsAdvancedTicket = true;
        }

        /// <summary>
        /// Existing subscriptions are disposed and handlers removed before being added again, so
        /// repeated attach calls never stack duplicate handlers. Available-to-trade is refreshed
        /// right away from the current margin.
        /// </summary>
        public override void OnAttachEvents()
        {
            base.OnAttachEvents();

            _currencyRatesAvailabilitySubscription?.Dispose();
            _currencyRatesAvailabilitySubscription =
                _fxCurrencyRatesRefresher.GetCurrencyRatesObservable()
                    .Subscribe(_ =>
                    {
                        TryTriggerSimulation().FireAndForget();
                        CalculateEstimatedPrice();
                    });

            if (_margin != null)
            {
                _margin.PropertyChanged -= MarginOnPropertyChanged;
                _margin.PropertyChanged += MarginOnPropertyChanged;
                SetAvailableToTrade(_margin.TradeableFunds);
            }

            AttachEventsForAssociatedQuantity();
            UpdateAvailablePositionsQuantity().FireAndForget();

            // The direction sync subscription is made only when the PO is the concrete
            // AssociatedPositionsPO type; any other implementation gets no direction updates.
            if (!(AssociatedPositionsPO is AssociatedPositionsPO associatedPositionsPO))
                return;

            _associatedPositionsSubscription?.Dispose();
            // When the NFA direction on the PO changes, the stop and limit options are re-directed
            // using the ticket's direction.
            _associatedPositionsSubscription =
                associatedPositionsPO.FromPropertyChangedEvent()
                    .Where(z => z.PropertyName == nameof(AssociatedPositionsPO.DirectionForNfaUser))
                    .Subscribe(_ => SetDirectionForOptions(Direction));
        }

        /// <summary>
        /// Undoes what OnAttachEvents set up, then lets the base detach last.
        /// </summary>
        public override void OnDetachEvents()
        {
            _currencyRatesAvailabilitySubscription?.Dispose();

            if (_margin != null)
                _margin.PropertyChanged -= MarginOnPropertyChanged;

            DetachEventsForAssociatedQuantity();
            if (AssociatedPositionsPO is AssociatedPositionsPO)
                _associatedPositionsSubscription?.Dispose();

            base.OnDetachEvents();
        }

        /// <summary>
        /// The quote is cancelled before the base tears the view model down.
        /// </summary>
        public override void ViewDestroy(bool viewFinishing = true)
        {
            RunQuoteAction?.Cancel();
            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// Each option is unsubscribed before its market is swapped and subscribed again
        /// afterwards, so it drops the old market's feed and follows the new one.
        /// </summary>
        public void ResetTradeOptionsMarket()
        {
            void ResetTradeOptionMarket(ISelectableTransactionLimitOption option)
            {
                option.Unsubscribe();
                option.Market = Market;
                option.Subscribe();
            }

            ResetTradeOptionMarket(TakeProfitOption);
            ResetTradeOptionMarket(StopLossOption);
        }

        public void ResetQuantity()
        {
            Quantity = default(decimal?);
        }

        /// <summary>
        /// Must run before PlaceTransactionCommand is usable. The trade ticket acts as the busy
        /// handler while the command runs.
        /// </summary>
        public override void OnTradeTicketSet()
        {
            _placeOrderCommand = _placeTradeCommandBuilder
                .AttachDataContext(this)
                .AttachBusyHandlerType(TradeTicket)
                .AttachInvocationOrigin(InvocationOrigin.Command)
                .AttachActionSource(ActionSource.Primary)
                .BuildCommand();
        }

        /// <summary>
        /// The parameterless chart call always uses id 3 and no parent order type.
        /// </summary>
        public IList<IChartOrder> GetChartOrders() => GetChartOrders(3);

        public int GetMarketPrecision() => Market.GetPricePrecision();

        /// <summary>
        /// Returns no positions until a price has arrived, and on knockout markets until a level is
        /// chosen. Otherwise it returns one position at the current price, rounded to the market's
        /// precision.
        /// </summary>
        public IList<IChartPosition> GetChartPositions(Func<PositionId, Money?> pnlProvider)
        {
            // Any direction other than Buy reads the sell price, so a Sell ticket uses the first
            // sell price and a Buy ticket the first buy price.
            decimal GetCurrentPrice() => Direction != Direction.Buy ? _marketPrice.GetSellPrice(0) : _marketPrice.GetBuyPrice(0);
            if (_marketPrice == null || Market.IsKnockout && SelectedKnockoutLevel == null)
                return ChartData.EmptyPositions;

            var chartPosition = new ChartPosition(3,
                null,
                null,
                Market.Id,
                Market.Name,
                GetQuantity(),
                Direction,
                null,
                _formattedDecimalFactory.Create(GetCurrentPrice(), Market.GetPricePrecision()).Value,
                DateTime.Now,
                SelectedKnockoutLevel?.FormattedValue?.Value);

            return new List<IChartPosition>() { chartPosition };
        }

        /// <summary>
        /// A direction change can alter the NFA net position and the estimated value, so both are
        /// refreshed.
        /// </summary>
        protected override void OnDirectionUpdated()
        {
            base.OnDirectionUpdated();

            UpdatePropertiesForNfaUser().FireAndForget();

            CalculateEstimatedPrice();
        }

        /// <summary>
        /// Stop and limit options are created in edit mode around the current associated stop/limit
        /// holder, which may be null.
        /// </summary>
        protected override ITakeProfitSelectableTransactionOption CreateTakeProfitOption()
        {
            return TakeProfitTransactionOptionFactory.Create(TransactionMode.Edit,
                Market,
                GetAssociatedStopLimitPositionHolder());
        }

        protected override IStopLossSelectableTransactionOption CreateStopLossOption()
        {
            return StopLossTransactionOptionFactory.Create(TransactionMode.Edit,
                Market,
                GetAssociatedStopLimitPositionHolder());
        }

        /// <summary>
        /// For NFA users the base receives the net position direction. ActualDirection on both
        /// options still gets the ticket direction in every case.
        /// </summary>
        protected override void SetDirectionForOptions(Direction direction)
        {
            base.SetDirectionForOptions(IsNfaUser ? CalculateNetQuantityDirection() : direction);

            if (TakeProfitOption != null)
            {
                TakeProfitOption.ActualDirection = direction;
            }

            if (StopLossOption != null)
            {
                StopLossOption.ActualDirection = direction;
            }
        }

        /// <summary>
        /// For NFA users a quantity change can flip the net direction, so the option directions are
        /// recomputed.
        /// </summary>
        protected override void SetQuantityForOptions(decimal? value)
        {
            base.SetQuantityForOptions(value);
            if (IsNfaUser) SetDirectionForOptions(Direction);
        }

        /// <summary>
        /// The base reset is skipped for NFA users and whenever a stop/limit holder is associated,
        /// so those options keep their values.
        /// </summary>
        protected override void ResetTransactionOptions()
        {
            if (!IsNfaUser && AssociatedStopLimitHolder == null)
            {
                base.ResetTransactionOptions();
            }
        }

        /// <summary>
        /// The base observers are kept and a reset observer for this view model is added after
        /// them.
        /// </summary>
        protected override IEnumerable<IMessageObserver> GetObservers()
        {
            foreach (var observer in base.GetObservers())
                yield return observer;

            yield return new ResetTradeViewModelObserver(this);
        }

        /// <summary>
        /// The base initialization is started first and awaited only after the margin fetch, so
        /// both run at once. A margin without a last value leaves available-to-trade at the default
        /// Money.
        /// </summary>
        protected override async Task InitializeViewModel()
        {
            var initialization = base.InitializeViewModel();

            _margin = await _marginPool.Get();
            if (_margin != null)
            {
                LastAvailableToTradeValue = _margin.LastValue?.TradeableFunds ?? default(Money);
                _margin.PropertyChanged += MarginOnPropertyChanged;
            }

            await initialization;
        }

        /// <summary>
        /// The NFA position check runs before the base builds the options, so option creation sees
        /// the updated associated holder.
        /// </summary>
        protected override async Task InitializeTransactionOptions()
        {
            await UpdatePropertiesForNfaUser();
            await base.InitializeTransactionOptions();
        }

        /// <summary>
        /// The auto-rollover option is always created and assigned, but it is added to the visible
        /// options only when rollover is allowed and no MT5 user is logged in.
        /// </summary>
        protected override void InitializeAdditionalTransactionOptions()
        {
            AutoRolloverOption = _autoRolloverTransactionOptionFactory.Create(Market, false);

            if (!AutoRolloverOption.AutoRolloverAllowed)
                return;

            if (_userRepository.IsMT5UserLoggedIn())
                return;

            TransactionOptions.Add(AutoRolloverOption);
        }

        /// <summary>
        /// The red-state flag is copied only for users who are neither digital gold nor MT5. On
        /// success the adjustment is applied to the offer and its negation to the bid, so an
        /// AdjustValue of 0.5 gives offer +0.5 and bid -0.5.
        /// </summary>
        private void SetSimulationValues(ITradeSimulation simulation)
        {
            if (ShouldPresentSimulationError())
                TradeTicket.HasSimulationError = simulation.IsRedState;

            if (simulation.IsSuccessful)
            {
                SetAdjustmentsToPricing(simulation.AdjustValue, -simulation.AdjustValue);
                AdjustPriceValue = simulation.AdjustValue;
                SetSimulationValues(simulation.MarginRequired, simulation.PipPoint.FormattedWithCurrencySymbol, simulation.AdjustValue);
            }
            else
            {
                SetPipPointOnSimulationFail(simulation.PipPoint.FormattedWithCurrencySymbol);
            }
        }

        /// <summary>
        /// The property pattern also fails when UserRoles is null, so no simulation error is shown
        /// in that case.
        /// </summary>
        private bool ShouldPresentSimulationError() =>
            UserRoles is { IsDigitalGoldUser: false, IsMT5User: false };

        /// <summary>
        /// Runs only for NFA users who are not DMA users; the action works against this view model.
        /// </summary>
        private async Task UpdatePropertiesForNfaUser()
        {
            if (!IsNfaUser || IsDMAUser)
                return;

            await _checkPositionsForNfaUserContextAction.ExecuteGuarded(this);
        }

        private IPosition GetAssociatedStopLimitPositionHolder()
        {
            return AssociatedStopLimitHolder;
        }

        /// <summary>
        /// The list is copied before the loop, and each limit option is unsubscribed from its feed
        /// before the whole collection is emptied.
        /// </summary>
        private void ClearTransactionOptions()
        {
            TransactionOptions.OfType<ISelectableTransactionLimitOption>()
                .ToList()
                .ForEach(x =>
                {
                    x.Unsubscribe();
                });
            TransactionOptions.Clear();
        }

        /// <summary>
        /// Any margin property change refreshes available-to-trade; knockout markets also
        /// re-simulate because their result depends on funds.
        /// </summary>
        private void MarginOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SetAvailableToTrade(_margin.TradeableFunds);

            if (Market.IsKnockout) TryTriggerSimulation().FireAndForget();
        }

        /// <summary>
        /// Removing before adding keeps a single handler even if attach runs twice.
        /// </summary>
        private void AttachEventsForAssociatedQuantity()
        {
            _openPositionsPool.ItemsUpdated -= OpenPositionsPoolOnPositionsUpdated;
            _openPositionsPool.ItemsUpdated += OpenPositionsPoolOnPositionsUpdated;
        }

        private void DetachEventsForAssociatedQuantity()
        {
            _openPositionsPool.ItemsUpdated -= OpenPositionsPoolOnPositionsUpdated;
        }

        /// <summary>
        /// Each option is refreshed after the level is set so its displayed values pick up the new
        /// level.
        /// </summary>
        private void UpdateKnockoutLevelOnStopLimitOptions(decimal? knockoutLevel)
        {
            if (StopLossOption != null)
            {
                StopLossOption.KnockoutLevel = knockoutLevel;
                StopLossOption.Refresh();
            }

            if (TakeProfitOption != null)
            {
                TakeProfitOption.KnockoutLevel = knockoutLevel;
                TakeProfitOption.Refresh();
            }
        }

        /// <summary>
        /// Pool updates refresh both the NFA net position data and the available quantity, each
        /// without awaiting.
        /// </summary>
        private void OpenPositionsPoolOnPositionsUpdated(object sender, EventArgs e)
        {
            UpdatePropertiesForNfaUser().FireAndForget();
            UpdateAvailablePositionsQuantity().FireAndForget();
        }

        /// <summary>
        /// Sums the quantity of every open position on this market, so two positions of 2 and 3
        /// give 5.
        /// </summary>
        private async Task UpdateAvailablePositionsQuantity()
        {
            var openPositions = await _openPositionsPool.GetOpenPositionsForMarket(Market.Id);
            AvailablePositionQuantity = openPositions.Sum(p => p.Quantity.Value);
        }

        #region Handling margins

        /// <summary>
        /// Updates the stored tradeable funds and their formatted text together so both stay in
        /// step.
        /// </summary>
        private void SetAvailableToTrade(Money tradeableFunds)
        {
            LastAvailableToTradeValue = tradeableFunds;
            AvailableFormatted = LastAvailableToTradeValue.FormattedWithCurrencySymbol;
        }

        #endregion

        #region Stops manipulations

        /// <summary>
        /// A non-zero associated quantity means an open net position, whose direction wins. For
        /// example, with 5 associated and a net short, a Buy ticket's options still point the short
        /// way. A null or zero quantity falls back to the ticket direction.
        /// </summary>
        private Direction CalculateNetQuantityDirection()
        {
            if (AssociatedPositionsPO.AssociatedQuantity != null && AssociatedPositionsPO.AssociatedQuantity.Value != 0)
                return AssociatedPositionsPO.DirectionForNfaUser;

            return Direction;
        }

        #endregion

        #region Handling prices

        /// <summary>
        /// Does nothing while no trade ticket is attached.
        /// </summary>
        private void SetAdjustmentsToPricing(decimal offerAdjustment, decimal bidAdjustment)
        {
            TradeTicket?.SetAdjustmentsToPricing(offerAdjustment, bidAdjustment);
        }

        /// <summary>
        /// Only Buy tickets with a quantity get an option-market margin; otherwise the previous
        /// margin stays in place.
        /// </summary>
        private void CalculateMarginRequiredForOptionsMarket()
        {
            if (!Quantity.HasValue || Direction != Direction.Buy)
                return;

            var marginRequired = _marginRequiredCalculator.CalculateForOptionsMarket(Quantity.Value, Market);

            RequiredMargin = marginRequired;
            MarginRequiredFormatted = marginRequired.FormattedWithCurrencySymbol;
        }

        #endregion

        #region Estimated Price

        /// <summary>
        /// For NFA users with open positions on this market the chart shows the associated net
        /// quantity. Everyone else gets the typed quantity rounded to the market's quantity decimal
        /// places, and 0 when the quantity is missing.
        /// </summary>
        private decimal GetQuantity()
        {
            if (IsNfaUser)
                return AssociatedPositionsPO.HasOpenedPositionsForMarket
                    ? AssociatedPositionsPO.AssociatedQuantity?.Value ?? 0
                    : _formattedDecimalFactory.Create(Quantity, Market.QuantityDecimalPlaces)?.Value ?? 0;

            return _formattedDecimalFactory.Create(Quantity, Market.QuantityDecimalPlaces)?.Value ?? 0;
        }

        /// <summary>
        /// Only runs for digital gold users with a market. A missing quantity is converted as 0,
        /// and the converter returns the numeric value through its out parameter alongside the
        /// display string.
        /// </summary>
        private void CalculateEstimatedPrice()
        {
            if (Market == null || !ShouldShowEstimatedPrice)
                return;

            var estimatedValueString = _digitalGoldEstimatedValueStringConverter.Convert(Market, Direction, Quantity ?? 0, out var estimatedValue);
            EstimatedValue = estimatedValue;
            EstimatedPriceLabel = $"{LocalizationProvider["CryptoTradeEstimatedValue"]}: {estimatedValueString}";
        }

        #endregion

        /// <summary>
        /// The quantity override is passed only for NFA users with open positions on this market;
        /// otherwise null is passed.
        /// </summary>
        private IList<IChartOrder> GetChartOrders(int id, OrderV2Type? parentOrderType = null)
        {
            decimal? quantity = null;

            if (IsNfaUser && AssociatedPositionsPO.HasOpenedPositionsForMarket)
            {
                quantity = AssociatedPositionsPO.AssociatedQuantity?.Value;
            }

            return BuildChartOrders(id,
                parentOrderType,
                quantity);
        }

        /// <summary>
        /// The stop order is added before the limit order, and either one is left out when its
        /// conversion gives null.
        /// </summary>
        private IList<IChartOrder> BuildChartOrders(int id, OrderV2Type? parentOrderType = null, decimal? quantity = default)
        {
            var result = new List<IChartOrder>();

            var stopOrder = GetOrder(StopLossOption)
                .ToChartOrder(id, parentOrderType, quantity);
            var limitOrder = GetOrder(TakeProfitOption)
                .ToChartOrder(id, parentOrderType, quantity);

            if (stopOrder is not null)
            {
                result.Add(stopOrder);
            }

            if (limitOrder is not null)
            {
                result.Add(limitOrder);
            }

            return result;
        }

        /// <summary>
        /// Only an option that exists and is filled in properly is mapped to an order; anything
        /// else yields null.
        /// </summary>
        private IOrder GetOrder(ISelectableTransactionLimitOption option)
        {
            if (option != null && option.IsFilledInProperly)
                return _mapper.Map<ISelectableTransactionLimitOption, IOrder>(option);

            return null;
        }
    }
}
