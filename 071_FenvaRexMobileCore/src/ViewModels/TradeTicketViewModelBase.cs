/*
 * Builds a trade ticket around one market, switching between an immediate-trade inner view model
 * and an order inner view model according to the selected segment, and relays direction, market
 * data and lifecycle calls to both. Services arrive partly through the constructor and partly
 * through Inject methods, which also link the inner view models back to this ticket. While events
 * are attached, a published market-price stream feeds both inner view models and this class,
 * refreshing market status, the direction selector's prices and a one-time simulation for each
 * segment. Property changes from both inner view models are filtered, sampled every 200 ms and
 * turned into NotifyVolatileProperties, which recomputes transaction possibility and type. Derived
 * visibility flags combine the trade error, quoting state, simulation errors and a knockout
 * restriction read from a plugin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Extensions.EnumExtensions;
using FenvaRex.Domain.Interfaces.Plugins;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Commands.User.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.Trade;
using FenvaRex.Mobile.Core.Enums.UILibrary;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.NavigationBarMenus.Interfaces;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Factories.Transactions;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Trade.Base;
using FenvaRex.Mobile.Core.Messenger.Messages.Transaction;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Messenger.Observers.Trade;
using FenvaRex.Mobile.Core.Models.Common;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Dashboard;
using FenvaRex.Mobile.Core.PresentationObjects.Trade;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Utilities;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Charts;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade;
using JetBrains.Annotations;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using SOLRIRO.Markets.Contracts.Extensions;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Portfolio.Contracts.Actions;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.TradeTicketV1.Application.Factories.Transactions.Interfaces;
using SOLRIRO.TradeTicketV1.Application.Storage;

namespace FenvaRex.Mobile.Core.ViewModels
{
    /// <summary>
    /// Abstract base whose subclasses supply NavigateSuccessfulTransaction; each IInjector
    /// interface below is met by an Inject method that stores the service, and several of those
    /// also attach this ticket as the builder's or action's data context.
    /// </summary>
    [ExcludeFromNavigationAnalytics]
    public abstract class TradeTicketViewModelBase : ChartContainerViewModelBase<ITransactionPrepareParams>, ITradeTicketViewModelBase,
                                                     IAddFundsViewModel,
                                                     IInjector<IMvxViewModelLoader>,
                                                     IInjector<ITradeViewModel>,
                                                     IInjector<IOrderViewModel>,
                                                     IInjector<ICallCustomerServiceCommandBuilder>,
                                                     IInjector<ITransactionViewModelPrepareCommandBuilder>,
                                                     IInjector<IInitializeAddFundsButtonOnTransactionCommandBuilder>,
                                                     IInjector<IOpenTransactionMoreMenuCommandBuilder>,
                                                     IInjector<ITradeTicketOnSuccessfulTransactionAction>,
                                                     IInjector<INavigationActionItemsTradeTicketFactory>,
                                                     IInjector<IShowNIGOMessageIfNeededCommandBuilder>,
                                                     IInjector<IUserRepository>,
                                                     IInjector<INettedPositionPriceCalculator>,
                                                     IInjector<IExceptionGuard>,
                                                     IInjector<ITradeTicketV1Storage>,
                                                     IInjector<INavigateToPortfolioAction>
    {
        // Sampling window for child property changes: a burst of changes inside one 200 ms window
        // yields at most one NotifyVolatileProperties call.
        private const int SampleValueMs = 200;
        private readonly IActiveOrdersPool _activeOrdersPool;
        private readonly IMarketPriceObserver _marketPriceObserver;
        private readonly IInterestingItemsPlugin _interestingItemsPlugin;
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly IDialogService _dialogService;
        private readonly ITransactionTypeFactory _transactionTypeFactory;
        private readonly IMarketsCacheRefresher _marketsCacheRefresher;

        // Set through Inject rather than the constructor, so these stay null until injection has
        // run; CallCustomerServiceCommand and InitializeViewModel dereference them.
        private IExceptionGuard _exceptionGuard;
        private ICallCustomerServiceCommandBuilder _callCustomerServiceCommandBuilder;
        private ITransactionViewModelPrepareCommandBuilder _transactionViewModelPrepareCommandBuilder;
        private IInitializeAddFundsButtonOnTransactionCommandBuilder _initializeAddFundsButtonOnTransactionCommandBuilder;

        private TransactionGeneralType _currentSegment;
        private bool _isAdvancedTicket;
        private IMvxCommand _openMoreMenuCommand;
        private IMvxCommand _callCustomerServiceCommand;
        private IMvxAsyncCommand _showNigoMessageIfNeededCommand;
        private bool _visible;
        private ITradeTicketOnSuccessfulTransactionAction _tradeTicketOnSuccessfulTransactionAction;
        private INavigationActionItemsTradeTicketFactory _navigationActionItemsTradeTicketFactory;
        private INettedPositionPriceCalculator _nettedPositionPriceCalculator;
        private ITradeTicketV1Storage _tradeTicketV1Storage;
        private INavigateToPortfolioAction _navigateToPortfolioAction;
        private TransactionPossibilityState _transactionPossibilityState;
        private TransactionType _transactionType;
        private ITradeViewModel _tradeViewModel;
        private IOrderViewModel _orderViewModel;
        private AddFundsButtonPO _addFundsButtonPO;
        private Dictionary<Enum, string> _transactionGeneralTypeEnum;
        private IMarket _market;
        private MarketStatusSummary _marketStatus;
        private MarketDirectionSelectionPO _marketDirectionSelection;
        private State _state;
        // Starts as the empty formatted decimal, so readers see a non-null value until
        // RefreshNettedPositionPrice first assigns one.
        private IFormattedDecimal _nettedPositionPrice = FormattedDecimalFactory.EmptyDecimal;
        private Direction _direction;
        private bool _isSwitcherHidden;
        private bool _hasSimulationError;
        private ITradeErrorPO _tradeError;
        private bool _tradeQuoteInProgress;
        // Gate for TryTriggerSimulationForCurrent: cleared on attach and on segment change, and
        // set once the current inner view model's first simulation completes, so later price ticks
        // do not start more simulations.
        private bool _isFirstSimulationDone;
        private IDisposable _transactionPropertyChangedSubscription;
        private IDisposable _tradeViewModelPropertyChangedSubscription;
        private IDisposable _marketPriceSubscription;
        private bool _areViewModelsInitialized;
        private NavigationBarActions _navigationBarActions;
        // Offsets passed with every market price into the direction selector update;
        // SetAdjustmentsToPricing sets them and a segment change resets both to zero.
        private decimal _buyPriceAdjustmentValue;
        private decimal _sellPriceAdjustmentValue;

        // The commands built here close over TradeViewModel, which is still null at this point and
        // is read only when a command runs; the chart container gets ResetDataAfterChartTradeClose
        // so closing a trade line on the chart routes its id back here.
        protected TradeTicketViewModelBase(IOpenPositionsPool openPositionsPool,
                                           IActiveOrdersPool activeOrdersPool,
                                           IChartContainerPOFactory chartContainerPOFactory,
                                           IMarketPriceObserver marketPriceObserver,
                                           IInterestingItemsPlugin interestingItemsPlugin,
                                           IDialogService dialogService,
                                           ITransactionTypeFactory transactionTypeFactory,
                                           IMarketsCacheRefresher marketsCacheRefresher) : base(chartContainerPOFactory)
        {
            _openPositionsPool = openPositionsPool;
            _activeOrdersPool = activeOrdersPool;
            _marketPriceObserver = marketPriceObserver;
            _interestingItemsPlugin = interestingItemsPlugin;
            _dialogService = dialogService;
            _transactionTypeFactory = transactionTypeFactory;
            _marketsCacheRefresher = marketsCacheRefresher;
            // Cancels a quote through the trade view model's IQuoteProperties; nothing happens
            // while TradeViewModel is null.
            CancelQuoteCommand = new MvxCommand(() => ((IQuoteProperties)TradeViewModel)?.CancelQuote());

            // Clearing TradeError re-raises HasTransactionFailed and the visibility flags and
            // re-enables the More button.
            TryAgainCommand = new MvxCommand(() => { TradeError = null; });
            ChartContainerPO.SetCloseTradeAction(ResetDataAfterChartTradeClose);
        }

        public abstract Task NavigateSuccessfulTransaction(TransactionConfirmationPrepareParams<IPosition> parameters);

        // Follows the current segment; the setters of TradeViewModel, OrderViewModel and
        // CurrentSegment raise its change so bindings re-read it.
        public IMvxCommand PlaceTransactionCommand => CurrentInnerViewModel.PlaceTransactionCommand;

        public IMvxAsyncCommand ShowNIGOMessageIfNeededCommand
        {
            get => _showNigoMessageIfNeededCommand;
            private set
            {
                if (Equals(_showNigoMessageIfNeededCommand, value))
                {
                    return;
                }

                _showNigoMessageIfNeededCommand = value;
                RaisePropertyChanged(() => ShowNIGOMessageIfNeededCommand);
            }
        }

        // Built lazily on first read and cached, so later builder changes have no effect; must not
        // be read before Inject(ICallCustomerServiceCommandBuilder) has run.
        public IMvxCommand CallCustomerServiceCommand => _callCustomerServiceCommand ?? (_callCustomerServiceCommand = _callCustomerServiceCommandBuilder
                                                                                                                      .AttachActionSource(ActionSource.Dashboard)
                                                                                                                      .BuildCommand());

        public IMvxCommand CancelQuoteCommand { get; }

        // Pushes each new direction to both inner view models, not only the visible one, so a
        // segment switch keeps the chosen direction; both must already be injected.
        public Direction Direction
        {
            get => _direction;
            set
            {
                if (_direction == value)
                {
                    return;
                }

                _direction = value;
                RaisePropertyChanged(() => Direction);
                TradeViewModel.Direction = value;
                OrderViewModel.Direction = value;
            }
        }

        public TransactionPossibilityState TransactionPossibilityState
        {
            get => _transactionPossibilityState;
            protected set
            {
                if (_transactionPossibilityState == value)
                {
                    return;
                }

                _transactionPossibilityState = value;
                RaisePropertyChanged(() => TransactionPossibilityState);
            }
        }

        // True only in the trade segment while the status is Closed or PreClosed; the order
        // segment never reports closure here, matching AcceptedStatesForEnabledOrder, which admits
        // Closed.
        public bool MarketClosedForTransaction => CurrentSegment == TransactionGeneralType.Trade &&
                                                  MarketStatus.IsOneOf(MarketStatusSummary.Closed, MarketStatusSummary.PreClosed);

        public TransactionType TransactionType
        {
            get => _transactionType;
            private set
            {
                if (_transactionType == value)
                {
                    return;
                }

                _transactionType = value;
                RaisePropertyChanged(() => TransactionType);
            }
        }

        // Besides its own name, raises the properties that read the trade view model, since
        // CurrentInnerViewModel and the flags below depend on it.
        public ITradeViewModel TradeViewModel
        {
            get => _tradeViewModel;
            private set
            {
                if (Equals(_tradeViewModel, value))
                {
                    return;
                }

                _tradeViewModel = value;
                RaisePropertyChanged(() => CurrentInnerViewModel);
                RaisePropertyChanged(() => PlaceTransactionCommand);
                RaisePropertyChanged(() => SimulationVisible);
                RaisePropertyChanged(() => IsNfaUserInTradeSegment);
                RaisePropertyChanged(() => TradeViewModel);
            }
        }

        public IOrderViewModel OrderViewModel
        {
            get => _orderViewModel;
            private set
            {
                if (Equals(_orderViewModel, value))
                {
                    return;
                }

                _orderViewModel = value;
                RaisePropertyChanged(() => CurrentInnerViewModel);
                RaisePropertyChanged(() => PlaceTransactionCommand);
                RaisePropertyChanged(() => SimulationVisible);
                RaisePropertyChanged(() => OrderViewModel);
            }
        }

        // Statuses that keep the direction selector buttons enabled in the trade segment;
        // UpdateMarketDirectionSelection swaps in the order list, which adds Closed and Suspended.
        public IEnumerable<MarketStatusSummary> AcceptedStatesForEnabledTrade { get; } =
            new[] { MarketStatusSummary.Normal, MarketStatusSummary.KnockoutMmol, MarketStatusSummary.KnockoutPts };

        public IEnumerable<MarketStatusSummary> AcceptedStatesForEnabledOrder { get; } =
            new[] { MarketStatusSummary.Normal, MarketStatusSummary.KnockoutMmol, MarketStatusSummary.KnockoutPts, MarketStatusSummary.Closed, MarketStatusSummary.Suspended };

        public AddFundsButtonPO AddFundsButtonPO
        {
            get => _addFundsButtonPO;
            set
            {
                if (Equals(_addFundsButtonPO, value))
                {
                    return;
                }

                _addFundsButtonPO = value;
                RaisePropertyChanged(() => AddFundsButtonPO);
            }
        }

        // Any segment other than Trade maps to OrderViewModel.
        public ITransactionViewModelBase CurrentInnerViewModel => CurrentSegment == TransactionGeneralType.Trade
                                                                      ? (ITransactionViewModelBase)TradeViewModel
                                                                      : OrderViewModel;

        public SegmentedControlType TradeOrderSelectorType => SegmentedControlType.RoundSelector;

        public virtual Dictionary<Enum, string> TransactionGeneralTypeEnum
        {
            get => _transactionGeneralTypeEnum;
            protected set
            {
                if (Equals(_transactionGeneralTypeEnum, value))
                {
                    return;
                }

                _transactionGeneralTypeEnum = value;
                RaisePropertyChanged(() => TransactionGeneralTypeEnum);
            }
        }

        // Order of steps matters: the field changes first so CurrentInnerViewModel already points
        // at the new child; adjustments reset, the simulation gate is cleared before
        // TryTriggerSimulationForCurrent so the new segment gets its first simulation, and
        // DecideTicketMode then copies the advanced flag onto the now-current child.
        public TransactionGeneralType CurrentSegment
        {
            get => _currentSegment;
            set
            {
                if (_currentSegment == value)
                {
                    return;
                }

                _currentSegment = value;
                RaisePropertyChanged(() => MarketClosedForTransaction);
                RaisePropertyChanged(() => CurrentInnerViewModel);
                RaisePropertyChanged(() => PlaceTransactionCommand);
                RaisePropertyChanged(() => SimulationVisible);
                RaisePropertyChanged(() => IsNfaUserInTradeSegment);
                RaisePropertyChanged(() => CurrentSegment);
                CurrentInnerViewModel.TrySetDefaultQuantity(false);
                NotifyVolatileProperties();
                // Zeroes both price adjustments, which also refreshes the direction selector with
                // a freshly fetched price.
                SetAdjustmentsToPricing(0, 0);
                _isFirstSimulationDone = false;
                // Not awaited, so the setter returns before the simulation completes.
                TryTriggerSimulationForCurrent().FireAndForget();
                PrepareMoreMenu();
                DecideTicketMode();
                UpdateMarketDirectionSelection();
            }
        }

        // Raises the visibility flags because they read Market through IsKnockout and
        // IsOptionMarket.
        public IMarket Market
        {
            get => _market;
            set
            {
                if (Equals(_market, value))
                {
                    return;
                }

                _market = value;
                RaisePropertyChanged(() => SimulationVisible);
                RaisePropertyChanged(() => HasTransactionFailed);
                RaisePropertyChanged(() => ChartHookVisible);
                RaisePropertyChanged(() => PlaceTradeVisible);
                RaisePropertyChanged(() => Market);
            }
        }

        // Set from each incoming price; a change re-evaluates closure and the volatile properties,
        // which recompute transaction type from the new status.
        public MarketStatusSummary MarketStatus
        {
            get => _marketStatus;
            private set
            {
                if (_marketStatus == value)
                {
                    return;
                }

                _marketStatus = value;
                RaisePropertyChanged(() => MarketClosedForTransaction);
                RaisePropertyChanged(() => MarketStatus);
                NotifyVolatileProperties();
            }
        }

        public MarketDirectionSelectionPO MarketDirectionSelection
        {
            get => _marketDirectionSelection;
            set
            {
                if (Equals(_marketDirectionSelection, value))
                {
                    return;
                }

                _marketDirectionSelection = value;
                RaisePropertyChanged(() => MarketDirectionSelection);
            }
        }

        // Any change hides the chart and publishes TicketLevelOfAdvancementChangeMessage; the
        // stored preference is written only while State is Add and IsNfaUserInTradeSegment is
        // false, so a mode forced by DecideTicketMode for that user never overwrites the stored
        // choice.
        public bool IsAdvancedTicket
        {
            get => _isAdvancedTicket;
            set
            {
                if (_isAdvancedTicket == value)
                {
                    return;
                }

                _isAdvancedTicket = value;
                RaisePropertyChanged(() => IsAdvancedTicket);
                ChartVisible = false;

                if (State == State.Add && IsNfaUserInTradeSegment == false)
                {
                    _tradeTicketV1Storage.AdvancedTradeTicketUser = value;
                }

                Messenger.Publish(new TicketLevelOfAdvancementChangeMessage(this, value));
            }
        }

        public State State
        {
            get => _state;
            set
            {
                if (_state == value)
                {
                    return;
                }

                _state = value;
                RaisePropertyChanged(() => State);
            }
        }

        public IFormattedDecimal NettedPositionPrice
        {
            get => _nettedPositionPrice;
            private set
            {
                if (Equals(_nettedPositionPrice, value))
                {
                    return;
                }

                _nettedPositionPrice = value;
                RaisePropertyChanged(() => NettedPositionPrice);
            }
        }

        public bool IsSwitcherHidden
        {
            get => _isSwitcherHidden;
            set
            {
                if (_isSwitcherHidden == value)
                {
                    return;
                }

                _isSwitcherHidden = value;
                RaisePropertyChanged(() => IsSwitcherHidden);
            }
        }

        // A null error enables the More button and a non-null one disables it, through
        // UpdateMoreMenu.
        public ITradeErrorPO TradeError
        {
            get => _tradeError;
            set
            {
                if (Equals(_tradeError, value))
                {
                    return;
                }

                _tradeError = value;
                RaisePropertyChanged(() => HasTransactionFailed);
                RaisePropertyChanged(() => SimulationVisible);
                RaisePropertyChanged(() => ChartHookVisible);
                RaisePropertyChanged(() => PlaceTradeVisible);
                RaisePropertyChanged(() => TradeError);
                UpdateMoreMenu(_tradeError == null);
            }
        }

        // Hidden outright when ShouldHideSimulation holds; otherwise the inner simulation must be
        // visible with no simulation error, no failed transaction and no quote in progress.
        public bool SimulationVisible
        {
            get
            {
                if (ShouldHideSimulation())
                {
                    return false;
                }

                return CurrentInnerViewModel.IsSimulationVisible &&
                       CurrentInnerViewModel.HasSimulationError == false &&
                       HasTransactionFailed == false &&
                       TradeQuoteInProgress == false;
            }
        }

        // Separate from CurrentInnerViewModel.HasSimulationError, which is what SimulationVisible
        // reads; setting this only raises change notifications.
        public bool HasSimulationError
        {
            get => _hasSimulationError;
            set
            {
                if (_hasSimulationError == value)
                {
                    return;
                }

                _hasSimulationError = value;
                RaisePropertyChanged(() => SimulationVisible);
                RaisePropertyChanged(() => HasSimulationError);
            }
        }

        // A knockout restriction suppresses the failure state even though ViewStart stores the
        // restriction text as TradeError; otherwise any non-empty title or message counts.
        // Example: a TradeError with empty title and message "x" gives true, a null TradeError
        // gives false.
        public bool HasTransactionFailed
        {
            get => !IsKoRestrictionApplied(out _) &&
                   (string.IsNullOrEmpty(TradeError?.Message) == false || string.IsNullOrEmpty(TradeError?.Title) == false);
        }

        // Mirrors TradeViewModel.IsQuotingInProgress through the subscription made in
        // OnAttachEvents; while quoting, the More button is disabled.
        public bool TradeQuoteInProgress
        {
            get => _tradeQuoteInProgress;
            set
            {
                if (_tradeQuoteInProgress == value)
                {
                    return;
                }

                _tradeQuoteInProgress = value;
                RaisePropertyChanged(() => SimulationVisible);
                RaisePropertyChanged(() => ChartHookVisible);
                RaisePropertyChanged(() => PlaceTradeVisible);
                RaisePropertyChanged(() => TradeQuoteInProgress);
                UpdateMoreMenu(!_tradeQuoteInProgress);
            }
        }

        // Hidden under a knockout restriction, a failed transaction, a running quote, or for
        // option markets.
        public override bool ChartHookVisible => IsKoRestrictionApplied(out _) == false &&
                                                 HasTransactionFailed == false &&
                                                 TradeQuoteInProgress == false &&
                                                 Market.IsOptionMarket() == false;

        public bool IsNfaUserInTradeSegment => CurrentSegment == TransactionGeneralType.Trade && TradeViewModel.IsNfaUser;

        // Under a knockout restriction the place button stays visible whatever the error or
        // quoting state; otherwise it needs no failure and no quote in progress.
        public bool PlaceTradeVisible => IsKoRestrictionApplied(out _) || (HasTransactionFailed == false && TradeQuoteInProgress == false);

        public bool AreViewModelsInitialized
        {
            get => _areViewModelsInitialized;
            set
            {
                if (_areViewModelsInitialized == value)
                {
                    return;
                }

                _areViewModelsInitialized = value;
                RaisePropertyChanged(() => AreViewModelsInitialized);
            }
        }

        public NavigationBarActions NavigationBarActions
        {
            get => _navigationBarActions;
            set
            {
                if (Equals(_navigationBarActions, value))
                {
                    return;
                }

                _navigationBarActions = value;
                RaisePropertyChanged(() => NavigationBarActions);
            }
        }

        public IMvxCommand TryAgainCommand { get; }

        public NavigationActionItem MoreButton { get; set; }

        protected IMvxViewModelLoader MvxViewModelLoader { get; private set; }

        // Private but still raises change notifications; read by UpdateMarketDirectionSelectionPOs
        // when building each update from a price.
        private decimal BuyPriceAdjustmentValue
        {
            get => _buyPriceAdjustmentValue;
            set
            {
                if (decimal.Equals(_buyPriceAdjustmentValue, value))
                {
                    return;
                }

                _buyPriceAdjustmentValue = value;
                RaisePropertyChanged(() => BuyPriceAdjustmentValue);
            }
        }

        private decimal SellPriceAdjustmentValue
        {
            get => _sellPriceAdjustmentValue;
            set
            {
                if (decimal.Equals(_sellPriceAdjustmentValue, value))
                {
                    return;
                }

                _sellPriceAdjustmentValue = value;
                RaisePropertyChanged(() => SellPriceAdjustmentValue);
            }
        }

        protected IUserRepository UserRepository { get; private set; }

        // Tags the shared success action with a buy or sell origin and then runs it guarded; any
        // direction other than Buy counts as sell. The origin is attached right before each run
        // because the same action instance serves every call.
        public async Task OnSuccessfulTransaction(ITradeOrderResponse response)
        {
            var invocationOrigin = response.Direction is Direction.Buy
                                    ? InvocationOrigin.TradeTicketSubmitBuy
                                    : InvocationOrigin.TradeTicketSubmitSell;

            _tradeTicketOnSuccessfulTransactionAction.AttachInvocationOrigin(invocationOrigin);
            await _tradeTicketOnSuccessfulTransactionAction.ExecuteGuarded(response);
        }

        // Option markets and IsNfaUserInTradeSegment get an empty bar; otherwise the More item is
        // bound to the command built in Inject(IOpenTransactionMoreMenuCommandBuilder) and kept in
        // MoreButton so UpdateMoreMenu can toggle it.
        public void PrepareMoreMenu()
        {
            if (IsNfaUserInTradeSegment || Market.IsOptionMarket())
            {
                NavigationBarActions = _navigationActionItemsTradeTicketFactory.CreateEmpty();
                return;
            }

            _navigationActionItemsTradeTicketFactory.AttachCommandFor(NavigationActionItemType.More, _openMoreMenuCommand);
            NavigationBarActions = _navigationActionItemsTradeTicketFactory.Create();
            MoreButton = NavigationBarActions.GetItem(NavigationActionItemType.More);
        }

        // Advanced when IsNfaUserInTradeSegment holds or the stored preference says so.
        // IsAdvancedTicket notifies only on a change, so the flag is also copied straight onto the
        // current child even when the value stayed the same.
        public virtual void DecideTicketMode()
        {
            IsAdvancedTicket = IsNfaUserInTradeSegment == true || _tradeTicketV1Storage.AdvancedTradeTicketUser == true;
            CurrentInnerViewModel.IsAdvancedTicket = IsAdvancedTicket; // the segment shown now was not listening to the last switch
        }

        // offerAdjustment goes to the buy side and bidAdjustment to the sell side; the selector
        // refresh fetches a price asynchronously and is not awaited. Example: (0.5, -0.5) passes
        // 0.5 and -0.5 into ToUpdateParam with the latest price.
        public void SetAdjustmentsToPricing(decimal offerAdjustment, decimal bidAdjustment)
        {
            BuyPriceAdjustmentValue = offerAdjustment;
            SellPriceAdjustmentValue = bidAdjustment;
            OnAdjustValuesChangedAsync().FireAndForget();
        }

        public override void OnConnectionRestored() { }

        // Requires TradeViewModel, OrderViewModel, Market and MarketDirectionSelection to be set.
        // The handler is removed before being added so repeated attaches leave a single
        // subscription, and clearing the gate lets the first price after attaching trigger a
        // simulation.
        public override void OnAttachEvents()
        {
            base.OnAttachEvents();

            _tradeViewModelPropertyChangedSubscription = TradeViewModel.FromPropertyChangedEvent()
                                                                       .Where(z => z.PropertyName == nameof(TradeViewModel.IsQuotingInProgress))
                                                                       .Subscribe(_ => TradeQuoteInProgress = TradeViewModel.IsQuotingInProgress);
            _isFirstSimulationDone = false;
            SubscribeMarketPrice();
            MarketDirectionSelection.DirectionChanged -= MarketDirectionSelection_DirectionChanged;
            MarketDirectionSelection.DirectionChanged += MarketDirectionSelection_DirectionChanged;
            NotifyVolatileProperties();
        }

        // Mirrors OnAttachEvents; disposing the price subscription also undoes the Connect of the
        // published stream.
        public override void OnDetachEvents()
        {
            _tradeViewModelPropertyChangedSubscription?.Dispose();
            UnsubscribeMarketPrice();
            MarketDirectionSelection.DirectionChanged -= MarketDirectionSelection_DirectionChanged;
            base.OnDetachEvents();
        }

        // The selector starts with the trade-segment accepted statuses, which
        // UpdateMarketDirectionSelection replaces on a segment change. Direction is set last,
        // after the selector exists, and pushes the value to both children, so their Inject calls
        // must have run.
        public override void Prepare(ITransactionPrepareParams parameter)
        {
            base.Prepare(parameter);
            Market = parameter.Market;
            State = parameter.State;
            MarketDirectionSelection = new MarketDirectionSelectionPO(FenvaRex.Mobile.Core.Schemes.Selectors.MarketDirectionSelector.CiMarketDirectionSegmentedControlSchemes.TradeTicket,
                null, null, true, parameter.Direction) { AcceptedStatesForEnabledButtons = AcceptedStatesForEnabledTrade };
            Direction = parameter.Direction;
        }

        // Segment labels are keyed by enum for the selector; the children subscription is disposed
        // and recreated so repeated initialization leaves one. The prepare command gets the market
        // from NavigationParameter, the add-funds command runs next, and the transaction type is
        // computed once both finish.
        protected override async Task InitializeViewModel()
        {
            await base.InitializeViewModel();
            MarketChartViewModel.ShouldShowTakeProfitAndStopLossForPositions = true;
            MarketChartViewModel.ShouldShowTakeProfitAndStopLossForOrders = true;
            Title = NavigationParameter.Market.Name;

            TransactionGeneralTypeEnum = new Dictionary<Enum, string>
                                         {
                                             [TransactionGeneralType.Trade] = LocalizationProvider.GetText("TransactionGeneralType_Trade"),
                                             [TransactionGeneralType.Order] = LocalizationProvider.GetText("TransactionGeneralType_Order"),
                                         };
            _transactionPropertyChangedSubscription?.Dispose();
            _transactionPropertyChangedSubscription = CreateChildrenPropertyChangedSubscription();
            await _transactionViewModelPrepareCommandBuilder.AttachBusyHandlerType(this).BuildCommand().ExecuteAsync(NavigationParameter.Market);
            await _initializeAddFundsButtonOnTransactionCommandBuilder.AttachBusyHandlerType(this).BuildCommand().ExecuteAsync();
            UpdateTransactionType();
        }

        // Marks the view visible, which lets child property changes through the filter in
        // CreateChildrenPropertyChangedSubscription; under a knockout restriction the message
        // becomes a TradeError with an empty title, which HasTransactionFailed still ignores.
        public override void ViewStart()
        {
            base.ViewStart();
            _visible = true;
            CurrentInnerViewModel?.ViewStart();

            if (IsKoRestrictionApplied(out string koRestrictionErrorMessage))
            {
                TradeError = new TradeErrorPO(string.Empty, koRestrictionErrorMessage);
            }
        }

        // Refreshes the market through the cache refresher without awaiting.
        public override void ViewResume()
        {
            base.ViewResume();
            CurrentInnerViewModel?.ViewResume();
            UpdateMarket().FireAndForget();
        }

        public override void ViewPause()
        {
            base.ViewPause();
            CurrentInnerViewModel?.ViewPause();
        }

        // Clearing _visible drops child property changes until the next ViewStart.
        public override void ViewEnd()
        {
            base.ViewEnd();
            _visible = false;
            CurrentInnerViewModel?.ViewEnd();
        }

        // Re-evaluates state after anything that affects trading: raises the command binding
        // without waiting, then recomputes possibility and type from the current segment,
        // direction and status.
        public virtual void NotifyVolatileProperties()
        {
            RaisePropertyChanged(() => PlaceTransactionCommand).FireAndForget();
            TransactionPossibilityState = GetCurrentTransactionPossibilityState();
            UpdateTransactionType();
        }

        // Only the visible child is reset; the chart is hidden after the reset completes.
        public async Task ResetInnerViewModel()
        {
            await CurrentInnerViewModel.ResetValues();
            ChartVisible = false;
        }

        // Stops the children change subscription, then destroys both children before the base; the
        // price subscription is released by OnDetachEvents instead.
        public override void ViewDestroy(bool viewFinishing = true)
        {
            _transactionPropertyChangedSubscription?.Dispose();
            TradeViewModel?.ViewDestroy();
            OrderViewModel?.ViewDestroy();
            base.ViewDestroy(viewFinishing);
        }

        public void CancelFailedTransaction()
        {
        }

        // Loads this market's open positions from the pool and lets the calculator combine them
        // with the quantity; a null quantity is passed on unchanged.
        public async Task RefreshNettedPositionPrice(decimal? quantity, bool isNfaUser)
        {
            var positions = await _openPositionsPool.GetOpenPositionsForMarket(Market.Id);
            NettedPositionPrice = _nettedPositionPriceCalculator.Calculate(Market, quantity, positions, isNfaUser);
        }

        // For a knockout market the paired market's stream is merged in before filtering. Each
        // price matching Market.Id is first applied to Market, then shared through Publish so both
        // children and OnMarketPriceChanged use one upstream subscription; Connect comes last,
        // after all three subscribers exist, so none misses the first price, and disposing the
        // composite stops everything.
        public void SubscribeMarketPrice()
        {
            var marketPriceObservable = _marketPriceObserver.GetMarketPriceObservable(Market.Id);

            if (Market.IsKnockout)
            {
                marketPriceObservable = marketPriceObservable.Merge(_marketPriceObserver.GetMarketPriceObservable(new MarketId((int)Market.Knockout.PairedMarket)));
            }

            var fromMarketPrice = marketPriceObservable.Where(marketPrice => marketPrice.MarketId == Market.Id)
                                                       .Do(marketPrice => Market.UpdateMarketPrice(marketPrice))
                                                       .Publish();
            _marketPriceSubscription = new CompositeDisposable(TradeViewModel.SubscribeMarketPrice(fromMarketPrice),
                                                               OrderViewModel.SubscribeMarketPrice(fromMarketPrice),
                                                               fromMarketPrice.Subscribe(OnMarketPriceChanged),
                                                               fromMarketPrice.Connect());
        }

        // Does nothing if SubscribeMarketPrice never ran.
        public void UnsubscribeMarketPrice()
        {
            _marketPriceSubscription?.Dispose();
        }

        public void Inject(IMvxViewModelLoader service)
        {
            MvxViewModelLoader = service;
        }

        // Links both ways: the child receives this ticket first, and OnTradeTicketSet runs only
        // after that link exists.
        public void Inject(ITradeViewModel service)
        {
            TradeViewModel = service;
            TradeViewModel.TradeTicket = this;
            TradeViewModel.OnTradeTicketSet();
        }

        public void Inject(IOrderViewModel service)
        {
            OrderViewModel = service;
            OrderViewModel.TradeTicket = this;
            OrderViewModel.OnTradeTicketSet();
        }

        public void Inject(ICallCustomerServiceCommandBuilder service)
        {
            _callCustomerServiceCommandBuilder = service;
            _callCustomerServiceCommandBuilder.AttachDataContext(this);
        }

        public void Inject(ITransactionViewModelPrepareCommandBuilder service)
        {
            _transactionViewModelPrepareCommandBuilder = service;
            _transactionViewModelPrepareCommandBuilder.AttachDataContext(this);
        }

        public void Inject(IInitializeAddFundsButtonOnTransactionCommandBuilder service)
        {
            _initializeAddFundsButtonOnTransactionCommandBuilder = service;
            _initializeAddFundsButtonOnTransactionCommandBuilder.AttachDataContext(this);
        }

        // Builds the More menu command once; PrepareMoreMenu binds it, so this must be injected
        // before that runs.
        public void Inject(IOpenTransactionMoreMenuCommandBuilder service)
        {
            _openMoreMenuCommand = service.AttachDataContext(this)
                                          .AttachActionSource(ActionSource.Dashboard)
                                          .BuildCommand();
        }

        public void Inject(ITradeTicketOnSuccessfulTransactionAction service)
        {
            _tradeTicketOnSuccessfulTransactionAction = service;
            _tradeTicketOnSuccessfulTransactionAction.AttachDataContext(this);
        }

        public void Inject(INavigationActionItemsTradeTicketFactory service)
        {
            _navigationActionItemsTradeTicketFactory = service;
        }

        // Only the built command is kept; the setter raises its change.
        public void Inject(IShowNIGOMessageIfNeededCommandBuilder service)
        {
            ShowNIGOMessageIfNeededCommand = service.BuildCommand();
        }

        public void Inject(IUserRepository service)
        {
            UserRepository = service;
        }

        public void Inject(INettedPositionPriceCalculator service)
        {
            _nettedPositionPriceCalculator = service;
        }

        public void Inject(IExceptionGuard service)
        {
            _exceptionGuard = service;
        }

        public void Inject(ITradeTicketV1Storage service)
        {
            _tradeTicketV1Storage = service;
        }

        public void Inject(INavigateToPortfolioAction service)
        {
            _navigateToPortfolioAction = service;
        }

        // Checks in priority: no market, then trade-segment closure, then the child's CanTrade.
        // Example: trade segment with status PreClosed returns MarketClosed even if CanTrade is
        // true, while the order segment with Closed goes straight to CanTrade.
        protected virtual TransactionPossibilityState GetCurrentTransactionPossibilityState()
        {
            if (Market == null)
            {
                return TransactionPossibilityState.ImpossibleToProcessTransaction;
            }

            if (MarketClosedForTransaction)
            {
                return TransactionPossibilityState.MarketClosed;
            }

            return CurrentInnerViewModel.CanTrade ? TransactionPossibilityState.PossibleToProcessTransaction : TransactionPossibilityState.ImpossibleToProcessTransaction;
        }

        // Extends the base observers with three trade-ticket ones; each is handed the children and
        // services current when the enumeration runs, so it must run after injection.
        protected override IEnumerable<IMessageObserver> GetObservers()
        {
            foreach (var observer in base.GetObservers())
            {
                yield return observer;
            }

            yield return new OrderTransactionObserver(LocalizationProvider,
                                                      NavigationService,
                                                      this,
                                                      _openPositionsPool,
                                                      _activeOrdersPool,
                                                      _exceptionGuard);
            yield return new OrderConfirmationMessageObserver(_dialogService,
                                                              LocalizationProvider,
                                                              NavigationService,
                                                              TradeViewModel,
                                                              OrderViewModel,
                                                              this,
                                                              TaskFactory,
                                                              _navigateToPortfolioAction);
            yield return new ContractChangedTradeTicketObserver(this);
        }

        // Subclasses may override this to return more selectors; UpdateMarketDirectionSelectionPOs
        // updates each and skips null entries.
        protected virtual IEnumerable<MarketDirectionSelectionPO> GetMarketDirectionSelectionPOs()
        {
            yield return MarketDirectionSelection;
        }

        // Applies only when the plugin returns a non-empty item for that key and the market is
        // knockout; the message comes back through the out parameter, empty otherwise. Every
        // visibility getter calls this, so each read queries the plugin.
        protected bool IsKoRestrictionApplied(out string restrictionMessage)
        {
            var awayFromMarketKnockoutRestrictionMessage = _interestingItemsPlugin.GetItem("JapanKORestriction");

            if (string.IsNullOrEmpty(awayFromMarketKnockoutRestrictionMessage) == false && Market.IsKnockout)
            {
                restrictionMessage = awayFromMarketKnockoutRestrictionMessage;
                return true;
            }

            restrictionMessage = string.Empty;
            return false;
        }

        // Reads the current user's roles on every call; a knockout restriction or either role flag
        // hides the simulation.
        private bool ShouldHideSimulation()
        {
            var userRoles = UserRepository.GetUser().Roles;

            return IsKoRestrictionApplied(out _) ||
                   userRoles.IsDigitalGoldUser || 
                   userRoles.IsMT5User;
        }

        // In the order segment the status is hidden and the broader order list enables the
        // buttons; in the trade segment the status shows unless it is Unknown.
        private void UpdateMarketDirectionSelection()
        {
            var isOrderSegment = CurrentSegment == TransactionGeneralType.Order;
            MarketDirectionSelection.HideMarketStatus = isOrderSegment || MarketStatus == MarketStatusSummary.Unknown;
            MarketDirectionSelection.AcceptedStatesForEnabledButtons = isOrderSegment ? AcceptedStatesForEnabledOrder : AcceptedStatesForEnabledTrade;
        }

        // Dispatches on the id from the chart: 2 clears take-profit, 4 clears stop-loss, and any
        // other id goes to CloseTransientPosition only while the child is in State.Add.
        private void ResetDataAfterChartTradeClose(int transactionId)
        {
            if (transactionId == 2)
            {
                ResetTakeProfit();
                return;
            }

            if (transactionId == 4)
            {
                ResetStopLoss();
                return;
            }

            if (CurrentInnerViewModel.State == State.Add)
            {
                CloseTransientPosition(transactionId);
            }
        }

        // No-op until PrepareMoreMenu has set MoreButton.
        private void UpdateMoreMenu(bool isEnabled)
        {
            if (MoreButton == null)
            {
                return;
            }

            MoreButton.IsEnabled = isEnabled;
        }

        // A selector change flows into Direction and so into both children, then state is
        // re-evaluated at once instead of waiting for sampled child changes.
        private void MarketDirectionSelection_DirectionChanged(Direction direction)
        {
            Direction = direction;
            NotifyVolatileProperties();
        }

        // Possibility is computed before MarketStatus updates, so it uses the previous status;
        // when the status does change, the MarketStatus setter recomputes it through
        // NotifyVolatileProperties.
        private async void OnMarketPriceChanged(MarketPrice marketPrice)
        {
            TransactionPossibilityState = GetCurrentTransactionPossibilityState();
            MarketStatus = marketPrice.MarketStatusSummary;
            UpdateMarketDirectionSelectionPOs(marketPrice);
            await TryTriggerSimulationForCurrent();
        }

        // The gate is set only after the simulation completes; until then a further call also
        // passes the check.
        private async Task TryTriggerSimulationForCurrent()
        {
            if (_isFirstSimulationDone)
            {
                return;
            }

            await CurrentInnerViewModel.TryTriggerSimulation();
            _isFirstSimulationDone = true;
        }

        // Passes segment, direction, status, the child's available quantity and hedge choice, and
        // the knockout flag to the factory; Market must be set.
        private void UpdateTransactionType()
        {
            TransactionType = _transactionTypeFactory.GetTransactionType(
                new TransactionTypeParams(CurrentSegment,
                                          Direction,
                                          MarketStatus,
                                          CurrentInnerViewModel.AvailablePositionQuantity,
                                          CurrentInnerViewModel.IsHedgeSelected,
                                          Market.IsKnockout));
        }

        // Only ids 1 and 3 clear both protections and the quantity or order price; other ids do
        // nothing.
        private void CloseTransientPosition(int id)
        {
            if (id is 1 or 3)
            {
                ResetTakeProfit();
                ResetStopLoss();
                ResetQuantity();
            }
        }

        private void ResetTakeProfit()
        {
            CurrentInnerViewModel.TakeProfitOption.ClearValues();
            CurrentInnerViewModel.TakeProfitOption.Selected = false;
        }

        private void ResetStopLoss()
        {
            CurrentInnerViewModel.StopLossOption.ClearValues();
            CurrentInnerViewModel.StopLossOption.Selected = false;
        }

        // A reference comparison picks the child: the trade child resets its quantity, the order
        // child resets its order price instead.
        private void ResetQuantity()
        {
            if (CurrentInnerViewModel == TradeViewModel)
            {
                TradeViewModel.ResetQuantity();
            }
            else if (CurrentInnerViewModel == OrderViewModel)
            {
                OrderViewModel.ResetOrderPrice();
            }
        }

        // Merges change events from both children, ignores the listed names and everything while
        // the view is not visible, and samples the rest. Example: ten changes within one 200 ms
        // window produce a single NotifyVolatileProperties call.
        private IDisposable CreateChildrenPropertyChangedSubscription()
        {
            var propertiesThatCouldBeSkipped = new[]
                                               {
                                                   "Errors",
                                                   "QuantityError",
                                                   "QuantityMessage",
                                                   "QuantityHasError",
                                                   "OrderPriceError"
                                               };

            return TradeViewModel.FromPropertyChangedEvent()
                                 .Merge(OrderViewModel.FromPropertyChangedEvent())
                                 .Where(property => _visible && propertiesThatCouldBeSkipped.Contains(property.PropertyName) == false)
                                 .Sample(TimeSpan.FromMilliseconds(SampleValueMs))
                                 .Subscribe(_ => NotifyVolatileProperties());
        }

        // Builds one update from the price and the current adjustments and applies it to every
        // selector.
        private void UpdateMarketDirectionSelectionPOs(MarketPrice marketPrice)
        {
            var updateTradeTicket = marketPrice.ToUpdateParam(BuyPriceAdjustmentValue, SellPriceAdjustmentValue);

            foreach (var marketDirectionSelectionPO in GetMarketDirectionSelectionPOs())
            {
                marketDirectionSelectionPO?.Update(updateTradeTicket);
            }
        }

        // Refreshes Market in place through Update rather than replacing it, so the Market setter
        // and its notifications do not run; both children receive the refreshed market.
        private async Task UpdateMarket()
        {
            var market = await _marketsCacheRefresher.GetRefreshedMarket((int)Market.Id);

            Market.Update(market);
            TradeViewModel.UpdateMarket(market);
            OrderViewModel.UpdateMarket(market);
        }

        // Fetches the latest price on demand, so the selector reflects new adjustments without
        // waiting for the next streamed price.
        private async Task OnAdjustValuesChangedAsync()
        {
            UpdateMarketDirectionSelectionPOs(await _marketPriceObserver.GetMarketPrice(Market.Id));
        }
    }
}
