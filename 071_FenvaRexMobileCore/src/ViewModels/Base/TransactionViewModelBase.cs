/*
 * Abstract base view model for a trade ticket. It holds the quantity, direction and market, the
 * simulation figures shown to the user (margin, pip/point value and available-to-trade), and a
 * list of transaction options (take profit, stop loss, tolerance, hedging, plus any a derived
 * class adds). Prepare copies the state, market and ticket type from the navigation parameters.
 * InitializeViewModel then applies the default quantity, fills the placeholders and builds and
 * caches the option list, so IsAdvancedTicket can later collapse it to its first entry or restore
 * it. Changes raised by the options all go to OnOptionChanged, which raises IsDirty and starts
 * TryTriggerSimulation without awaiting it; derived classes supply the real simulation. The
 * services arrive through the Inject methods and are read by Prepare, InitializeViewModel and
 * UserRoles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.EventArguments;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.Options.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Interfaces.Plugins;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using FenvaRex.Domain.Values;
using FluentValidation.Results;
using MvvmCross.Commands;
using FenvaRex.Mobile.Core.ViewModels.Base;
using static FenvaRex.Mobile.Core.NavigationParams.Interfaces.ITransactionPrepareParams;

using MvvmCross.Localization;
using SOLRIRO.TradeTicketV1.Application.Storage;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Messenger.Observers.Trade;

namespace FenvaRex.Mobile.Core.ViewModels.Base
{
    public abstract class TransactionViewModelBase : ViewModelBase<ITradeOrderPrepareParams>, ITransactionViewModelBase, 
        ITransactionPropertiesWithStopLoss, ITransactionSourceProperties, ITradeSimulationFormattedValues, IDirtyStateOwner, 
        IInjector<ITakeProfitTransactionOptionFactory>, IInjector<IStopLossTransactionOptionFactory>, IInjector<IHedgingTransactionOptionFactory>,
        IInjector<IToleranceTransactionOptionFactory>, IInjector<IMoneyFactory>, IInjector<IPreferredMarketQuantityService>,
        IInjector<IUserRepository>, IInjector<IClientPreferencesRepository>, IInjector<IInitializeTransactionActionBase>, IInjector<IInterestingItemsPlugin>,
        IInjector<ITradeTicketV1Storage>
    {
        /// <summary>
        /// Text shown in the margin field by SetSimulationPlaceholders, and by SetSimulationValues
        /// when it receives an empty Money.
        /// </summary>
        private const string ValueWhenSimulationFails = "-";

        /// <summary>
        /// Set through Inject and protected, unlike the other injected services, so derived classes
        /// can reach them.
        /// </summary>
        protected ITakeProfitTransactionOptionFactory TakeProfitTransactionOptionFactory;
        protected IStopLossTransactionOptionFactory StopLossTransactionOptionFactory;

        private decimal? _quantity;
        private Direction _direction;
        private bool _isAdvancedTicket;
        /// <summary>
        /// Snapshot of the full option list taken at the end of InitializeTransactionOptions; its
        /// first entry is the view model itself. While it is null,
        /// SetVisibilityOfTransactionOptions does nothing.
        /// </summary>
        private List<IBindableBase>? _transactionOptionsCache;
        private IMoneyFactory _moneyFactory;
        private IUserRepository _userRepository;
        /// <summary>
        /// Filled lazily by UserRoles on first read.
        /// </summary>
        private IUserRoles _userRoles;
        private IHedgingTransactionOptionFactory _hedgingTransactionOptionFactory;
        private IToleranceTransactionOptionFactory _toleranceTransactionOptionFactory;
        private IPreferredMarketQuantityService _preferredMarketQuantityService;
        private bool _amountFocused;
        /// <summary>
        /// Last default quantity applied by TrySetDefaultQuantity. It starts at 0, so a first
        /// preference of 0 counts as unchanged and is skipped.
        /// </summary>
        private decimal _oldDefaultQuantity;
        private IClientPreferencesRepository _clientPreferencesRepository;
        private IInitializeTransactionActionBase _initializeBaseTransactionAction;
        private IInterestingItemsPlugin _interestingItemsPlugin;
        private ITradeTicketV1Storage _tradeTicketV1Storage;
        private Money _lastAvailableToTradeValue;
        private Money _requiredMargin;
        private IFormattedDecimal _estimatedValue;
        private decimal _availablePositionQuantity;
        private string _marginRequiredFormatted;
        private string _pipPointFormatted;
        private string _availableFormatted;
        private State _state;
        private TradeTicketType _ticketType;
        private bool _isPriceAdjusted;
        private string _source;
        private string _orderReference;
        private string _hint;
        private string _minimumMessage;
        private IMarket _market;
        private ITradeTicketViewModelBase _ticket;
        private IToleranceSelectableTransactionOption _toleranceOption;
        private IHedgingSelectableTransactionOption _hedgingOption;
        private IStopLossSelectableTransactionOption _stopLossOption;
        private ITakeProfitSelectableTransactionOption _takeProfitOption;

        public abstract bool IsSimulationVisible { get; }
        public abstract string AmountLabelText { get; }
        public abstract string AmountPlaceholder { get; }
        public abstract System.Collections.Generic.IList<ValidationFailure> Errors { get; }
        public abstract IMvxAsyncCommand PlaceTransactionCommand { get; }

        public abstract IDisposable SubscribeMarketPrice(IObservable<MarketPrice> marketPriceObservable);
        
        /// <summary>
        /// Set by derived classes. GetAvailableFormatted shows a zero amount when this has no
        /// formatted text, while SetSimulationValues passes null for AvailableFormatted when it is
        /// empty.
        /// </summary>
        public Money LastAvailableToTradeValue
        {
            get => _lastAvailableToTradeValue;
            protected set
            {
                if (_lastAvailableToTradeValue == value)
                {
                    return;
                }

                _lastAvailableToTradeValue = value;
                RaisePropertyChanged(() => LastAvailableToTradeValue);
            }
        }
        public Money RequiredMargin
        {
            get => _requiredMargin;
            protected set
            {
                if (_requiredMargin == value)
                {
                    return;
                }

                _requiredMargin = value;
                RaisePropertyChanged(() => RequiredMargin);
            }
        }
        public IFormattedDecimal EstimatedValue
        {
            get => _estimatedValue;
            protected set
            {
                if (Equals(_estimatedValue, value))
                {
                    return;
                }

                _estimatedValue = value;
                RaisePropertyChanged(() => EstimatedValue);
            }
        }
        public decimal AvailablePositionQuantity
        {
            get => _availablePositionQuantity;
            protected set
            {
                if (decimal.Equals(_availablePositionQuantity, value))
                {
                    return;
                }

                _availablePositionQuantity = value;
                RaisePropertyChanged(() => AvailablePositionQuantity);
            }
        }
        
        /// <summary>
        /// The backing field is declared at the end of the class and starts as
        /// MarketStatusSummary.Undefined.
        /// </summary>
        public MarketStatusSummary MarketStatusSummary
        {
            get => _marketStatus;
            protected set
            {
                if (_marketStatus == value)
                {
                    return;
                }

                _marketStatus = value;
                RaisePropertyChanged(() => MarketStatusSummary);
            }
        }

        public string MarginRequiredFormatted
        {
            get => _marginRequiredFormatted;
            protected set
            {
                if (string.Equals(_marginRequiredFormatted, value, StringComparison.Ordinal))
                {
                    return;
                }

                _marginRequiredFormatted = value;
                RaisePropertyChanged(() => MarginRequiredFormatted);
            }
        }

        public string PipPointFormatted
        {
            get => _pipPointFormatted;
            private set
            {
                if (string.Equals(_pipPointFormatted, value, StringComparison.Ordinal))
                {
                    return;
                }

                _pipPointFormatted = value;
                RaisePropertyChanged(() => PipPointFormatted);
            }
        }

        public string AvailableFormatted
        {
            get => _availableFormatted;
            protected set
            {
                if (string.Equals(_availableFormatted, value, StringComparison.Ordinal))
                {
                    return;
                }

                _availableFormatted = value;
                RaisePropertyChanged(() => AvailableFormatted);
            }
        }

        /// <summary>
        /// Picks the localized label: the option-fee text for knockout markets, otherwise the
        /// required-margin text.
        /// </summary>
        public string MarginRequiredTitle => Market.IsKnockout ? LocalizationProvider["OptionFee"] : LocalizationProvider["Required"];
        public bool IsForexMarket => Market?.IsForexMarket() ?? false;
        
        public State State
        {
            get => _state;
            private set
            {
                if (_state == value)
                {
                    return;
                }

                _state = value;
                RaisePropertyChanged(() => State);
            }
        }
        public TradeTicketType TicketType
        {
            get => _ticketType;
            private set
            {
                if (_ticketType == value)
                {
                    return;
                }

                _ticketType = value;
                RaisePropertyChanged(() => TicketType);
            }
        }

        /// <summary>
        /// With no market set, these fall back to 1 quantity decimal place and 0 price decimal
        /// places.
        /// </summary>
        public int QuantityDecimalPlaces => Market?.QuantityDecimalPlaces ?? 1;
        public int MarketPrecision => ((ISpreadMarket) Market)?.PriceDecimalPlaces ?? 0;
        public bool HasSimulationError => TradeTicket?.HasSimulationError ?? false;

        public bool IsPriceAdjusted
        {
            get => _isPriceAdjusted;
            private set
            {
                if (_isPriceAdjusted == value)
                {
                    return;
                }

                _isPriceAdjusted = value;
                RaisePropertyChanged(() => IsPriceAdjusted);
            }
        }

        public bool IsAdvancedTicket
        {
            get => _isAdvancedTicket;
            // Any change first raises IsAdvancedTicket, then updates the option list.
            set
            {
                if (_isAdvancedTicket == value)
                {
                    return;
                }

                _isAdvancedTicket = value;
                RaisePropertyChanged(() => IsAdvancedTicket);
                
                // Switching to the simple ticket clears every option value and returns hedging to
                // its initial selection before the list is collapsed. Switching back only
                // re-expands the cached list, so cleared values stay cleared.
                if (!_isAdvancedTicket)
                {
                    ResetTransactionOptions();
                    RestoreInitialHedgingOption();
                }
                
                SetVisibilityOfTransactionOptions(value);
            }
        }

        public bool HasTransactionOptions => TransactionOptions != null && TransactionOptions.Any(z => z is ITransactionOption);
        public Direction Direction
        {
            get => _direction;
            // A new direction is pushed to the take-profit and stop-loss options first, so the
            // simulation started next sees it; the simulation is not awaited, and the derived hook
            // runs last.
            set
            {
                if (_direction == value)
                {
                    return;
                }

                _direction = value;
                RaisePropertyChanged(() => Direction);
                SetDirectionForOptions(value);
                TryTriggerSimulation().FireAndForget();
                OnDirectionUpdated();
            }
        }
        
        [DecimalForceSetValue]
        public virtual decimal? Quantity
        {
            get => _quantity;
            // There is no equality check, so every assignment raises Quantity and IsDirty, even
            // with the same value. Only SprAndMob tickets forward the quantity to the take-profit
            // and stop-loss options.
            set
            {
                _quantity = value;
                RaisePropertyChanged(() => Quantity);

                if (TicketType == TradeTicketType.SprAndMob)
                {
                    SetQuantityForOptions(value);
                }
                
                RaisePropertyChanged(() => IsDirty);
            }
        }

        /// <summary>
        /// False when no hedging option was created.
        /// </summary>
        public bool IsHedgeSelected => HedgingOption?.Selected ?? false;

        public string Source
        {
            get => _source;
            set
            {
                if (string.Equals(_source, value, StringComparison.Ordinal))
                {
                    return;
                }

                _source = value;
                RaisePropertyChanged(() => Source);
            }
        }

        public string OrderReference
        {
            get => _orderReference;
            set
            {
                if (string.Equals(_orderReference, value, StringComparison.Ordinal))
                {
                    return;
                }

                _orderReference = value;
                RaisePropertyChanged(() => OrderReference);
            }
        }

        /// <summary>
        /// Asks the command on every read; nothing here raises a change for it.
        /// </summary>
        public bool CanTrade => PlaceTransactionCommand.CanExecute();
        
        public string QuantityError => Errors?.GetMessage("Quantity");

        public string Hint
        {
            get => _hint;
            // QuantityMessage mirrors Hint, so both names are raised.
            set
            {
                if (string.Equals(_hint, value, StringComparison.Ordinal))
                {
                    return;
                }

                _hint = value;
                RaisePropertyChanged(() => QuantityMessage);
                RaisePropertyChanged(() => Hint);
            }
        }
                
        public string QuantityMessage => Hint;

        /// <summary>
        /// A null Errors gives a null QuantityError, which counts as no error.
        /// </summary>
        public bool QuantityHasError => !string.IsNullOrEmpty(QuantityError);

        public string MinimumMessage
        {
            get => _minimumMessage;
            set
            {
                if (string.Equals(_minimumMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _minimumMessage = value;
                RaisePropertyChanged(() => MinimumMessage);
            }
        }

        public bool AmountFocused
        {
            get => _amountFocused;
            // QuantityMessage is raised as well, so bindings re-read the message when focus
            // changes.
            set
            {
                if (_amountFocused == value)
                {
                    return;
                }

                _amountFocused = value;
                RaisePropertyChanged(() => AmountFocused);
                RaisePropertyChanged(() => QuantityMessage);
            }
        }
        
        public IMarket Market
        {
            get => _market;
            // The derived market properties are raised before Market itself.
            private set
            {
                if (Equals(_market, value))
                {
                    return;
                }

                _market = value;
                RaisePropertyChanged(() => MarginRequiredTitle);
                RaisePropertyChanged(() => IsForexMarket);
                RaisePropertyChanged(() => QuantityDecimalPlaces);
                RaisePropertyChanged(() => MarketPrecision);
                RaisePropertyChanged(() => Market);
            }
        }
        public ITradeTicketViewModelBase TradeTicket
        {
            get => _ticket;
            // HasSimulationError reads through the ticket, so it is raised whenever the ticket
            // instance changes.
            set
            {
                if (Equals(_ticket, value))
                {
                    return;
                }

                _ticket = value;
                RaisePropertyChanged(() => HasSimulationError);
                RaisePropertyChanged(() => TradeTicket);
            }
        }

        public IToleranceSelectableTransactionOption ToleranceOption
        {
            get => _toleranceOption;
            private set
            {
                if (Equals(_toleranceOption, value))
                {
                    return;
                }
                _toleranceOption = value;
                RaisePropertyChanged(() => IsDirty);
                RaisePropertyChanged(() => ToleranceOption);
            }
        }
        
        public IHedgingSelectableTransactionOption HedgingOption
        {
            get => _hedgingOption;
            // Replacing the hedging option changes IsHedgeSelected and may change IsDirty, so both
            // are raised.
            private set
            {
                if (Equals(_hedgingOption, value))
                {
                    return;
                }
                _hedgingOption = value;
                RaisePropertyChanged(() => IsHedgeSelected);
                RaisePropertyChanged(() => IsDirty);
                RaisePropertyChanged(() => HedgingOption);
            }
        }

        public IStopLossSelectableTransactionOption StopLossOption
        {
            get => _stopLossOption;
            private set
            {
                if (Equals(_stopLossOption, value))
                {
                    return;
                }
                _stopLossOption = value;
                RaisePropertyChanged(() => IsDirty);
                RaisePropertyChanged(() => StopLossOption);
            }
        }
        
        public IStopLossSelectableTransactionOption RemoveStopLossOption { get; }

        public ITakeProfitSelectableTransactionOption TakeProfitOption
        {
            get => _takeProfitOption;
            private set
            {
                if (Equals(_takeProfitOption, value))
                {
                    return;
                }
                _takeProfitOption = value;
                RaisePropertyChanged(() => IsDirty);
                RaisePropertyChanged(() => TakeProfitOption);
            }
        }
        /// <summary>
        /// After initialization, the list holds the view model itself first, then the created
        /// options, and an EmptyItemPO last. HasTransactionOptions counts only the
        /// ITransactionOption entries.
        /// </summary>
        public ICiObservableCollection<IBindableBase> TransactionOptions { get; } = 
            new CiObservableCollection<IBindableBase>();

        /// <summary>
        /// Recomputed on every read. Setters and OnOptionChanged raise it by hand because it has no
        /// backing field.
        /// </summary>
        public bool IsDirty => CheckIsDirty();
        /// <summary>
        /// Roles are fetched once from the user repository and then reused. _userRepository must be
        /// injected before the first read.
        /// </summary>
        protected IUserRoles UserRoles => _userRoles ?? (_userRoles = _userRepository.GetUser().Roles);

        public virtual void OnTradeTicketSet()
        {
        }

        /// <summary>
        /// Does nothing when TryGetUser finds no user. Otherwise it shows the available amount (or
        /// a zero amount), "-" for margin, and a zero amount for pip/point.
        /// </summary>
        public void SetSimulationPlaceholders()
        {
            if (!_userRepository.TryGetUser(out var user))
            {
                return;
            }
            
            var moneyZero = _moneyFactory.CreateZero();
            var availableFormatted = GetAvailableFormatted();

            SetFormattedSimulationValues(availableFormatted, ValueWhenSimulationFails, moneyZero.FormattedWithCurrencySymbol);
        }

        /// <summary>
        /// An empty Money makes SetSimulationValues show "-" for margin while keeping the given
        /// pip/point text.
        /// </summary>
        public void SetPipPointOnSimulationFail(string pipPointFormatted)
        {
            SetSimulationValues(Money.Empty, pipPointFormatted);
        }

        /// <summary>
        /// Any nonzero adjustValue marks the price as adjusted and switches Hint to the
        /// adjusted-price message; otherwise Hint falls back to MinimumMessage. For example, 0.5
        /// gives IsPriceAdjusted true, and 0 gives false.
        /// </summary>
        public void SetSimulationValues(Money marginRequired, string pipPointFormatted, decimal adjustValue = 0.0m)
        {
            IsPriceAdjusted = adjustValue != decimal.Zero;
            RequiredMargin = marginRequired;
            Hint = IsPriceAdjusted ? LocalizationProvider["TradeTicketOrderAdjustedPrice"] : MinimumMessage;
            
            SetFormattedSimulationValues(LastAvailableToTradeValue.IsEmpty ? null : LastAvailableToTradeValue.FormattedWithCurrencySymbol, 
                marginRequired.IsEmpty ? ValueWhenSimulationFails : marginRequired.FormattedWithCurrencySymbol,
                pipPointFormatted);
        }
        
        /// <summary>
        /// Reruns the simulation after a reconnect without awaiting it.
        /// </summary>
        public override void OnConnectionRestored()
        {
            TryTriggerSimulation().FireAndForget();
        }

        /// <summary>
        /// Does nothing here; derived classes override it to run the simulation. Callers in this
        /// class fire it without awaiting.
        /// </summary>
        public virtual Task TryTriggerSimulation() => Task.CompletedTask;
        public Task OnSuccessfulTransaction() => Task.CompletedTask;
        
        /// <summary>
        /// State must be set before IsAdvancedTicket, because an Amend on a SprAndMob ticket forces
        /// the advanced ticket. The option cache is still null at this point, so the list is not
        /// changed yet; InitializeTransactionOptions applies visibility later.
        /// </summary>
        public override void Prepare(ITradeOrderPrepareParams parameter)
        {
            base.Prepare(parameter);
            State = parameter.State;
            Market = parameter.Market;
            TicketType = parameter.TicketType;

            if (parameter.TicketType == TradeTicketType.SprAndMob)
            {
                IsAdvancedTicket = _tradeTicketV1Storage.AdvancedTradeTicketUser || State == State.Amend;
            }
            else
            {
                IsAdvancedTicket = false;
            }
        }

        /// <summary>
        /// Only New tickets with a market get a default. The preferred quantity is applied only
        /// when it differs from the last one applied, or when causedByReset is true. A preference
        /// of 0 leaves Quantity untouched. For example, a preference of 5 after an earlier 5 is
        /// skipped unless the call comes from ResetValues.
        /// </summary>
        public async Task TrySetDefaultQuantity(bool causedByReset = false)
        {
            if (State != State.New || Market == null)
            {
                // An order being edited keeps its own quantity (its prepare gave it); other states have no default.
                if (State != State.Edit)
                    Quantity = null;
                return;
            }
            
            var defaultQuantity = await _preferredMarketQuantityService.GetQuantityForMarket(Market.Id);

            if (_oldDefaultQuantity == defaultQuantity && !causedByReset)
            {
                return;
            }
            
            if (defaultQuantity != 0.0M)
            {
                Quantity = defaultQuantity;
                _oldDefaultQuantity = defaultQuantity;
            }
        }

        /// <summary>
        /// Passing true reapplies the default even when it has not changed. Option values are
        /// cleared and hedging restored before every property is raised again.
        /// </summary>
        public virtual async Task ResetValues()
        {
            await TrySetDefaultQuantity(true);
            
            foreach (var option in TransactionOptions.OfType<ITransactionOption>())
            {
                option.ClearValues();
            }
            
            RestoreInitialHedgingOption();
            await RaiseAllPropertiesChanged();
        }

        public override void OnAttachEvents()
        {
            // The base events are attached first, then the option subscriptions and OptionChanged
            // handlers.
            base.OnAttachEvents();
            AttachTransactionOptionsEvents();
        }
        
        public override void OnDetachEvents()
        {
            // Limit options are unsubscribed before the hedging and profit/loss handlers are
            // removed, and the base detach runs last.
            TransactionOptions
                .OfType<ISelectableTransactionLimitOption>()
                .ToList()
                .ForEach(x => x.Unsubscribe());

            DetachHedgingOptionEvents();
            DetachProfitLossOptionsEvents();
            base.OnDetachEvents();
        }
        
        /// <summary>
        /// Each Inject stores one service in its field. Prepare, InitializeViewModel, UpdateMarket
        /// and UserRoles read these fields, so injection has to happen before those calls.
        /// </summary>
        public void Inject(ITakeProfitTransactionOptionFactory service) {
            TakeProfitTransactionOptionFactory = service;
        }
        
        public void Inject(IStopLossTransactionOptionFactory service) {
            StopLossTransactionOptionFactory = service;
        }
        
        public void Inject(IHedgingTransactionOptionFactory service) {
            _hedgingTransactionOptionFactory = service;
        }
        
        public void Inject(IToleranceTransactionOptionFactory service) {
            _toleranceTransactionOptionFactory = service;
        }
        
        public void Inject(IMoneyFactory service) {
            _moneyFactory = service;
        }
        
        public void Inject(IPreferredMarketQuantityService service) {
            _preferredMarketQuantityService = service;
        }
        
        public void Inject(IUserRepository service) {
            _userRepository = service;
        }
        
        public void Inject(IClientPreferencesRepository service) {
            _clientPreferencesRepository = service;
        }
        
        public void Inject(IInitializeTransactionActionBase service) {
            _initializeBaseTransactionAction = service;
        }
        
        public void Inject(IInterestingItemsPlugin service) {
            _interestingItemsPlugin = service;
        }
        public void Inject(ITradeTicketV1Storage service) {
            _tradeTicketV1Storage = service;
        }
        
        /// <summary>
        /// Updates the current market object in place, so the Market setter and its notifications
        /// do not run. It then reruns the initialization action in the background with this view
        /// model as the data context.
        /// </summary>
        public virtual void UpdateMarket(IMarket market)
        {
            Market.Update(market);
            _initializeBaseTransactionAction
                .AttachDataContext(this)
                .ExecuteGuarded()
                .FireAndForget();
        }

        /// <summary>
        /// Clears only ITransactionOption entries. IsAdvancedTicket calls this when switching to
        /// the simple ticket.
        /// </summary>
        protected virtual void ResetTransactionOptions()
        {
            foreach (var option in TransactionOptions.OfType<ITransactionOption>())
            {
                option.ClearValues();
            }
        }

        protected virtual void OnDirectionUpdated()
        {
        }
        
        /// <summary>
        /// The default quantity is applied before the options exist, and
        /// UpdateTransactionOptionsAfterCreation later copies it onto them. Placeholders are set
        /// only for SprAndMob tickets.
        /// </summary>
        protected override async Task InitializeViewModel()
        {
            await base.InitializeViewModel();
            await TrySetDefaultQuantity();

            if (TicketType == TradeTicketType.SprAndMob)
            {
                SetSimulationPlaceholders();
            }
            
            await InitializeTransactionOptions();
        }

        /// <summary>
        /// Options that are still null are skipped, which is the case before
        /// InitializeTransactionOptions has run.
        /// </summary>
        protected virtual void SetDirectionForOptions(Direction direction)
        {
            if (TakeProfitOption != null)
            {
                TakeProfitOption.Direction = direction;
            }
            
            if (StopLossOption != null)
            {
                StopLossOption.Direction = direction;
            }
        }

        /// <summary>
        /// Same null handling as SetDirectionForOptions. The Quantity setter calls this only for
        /// SprAndMob tickets.
        /// </summary>
        protected virtual void SetQuantityForOptions(decimal? value)
        {
            if (TakeProfitOption != null)
            {
                TakeProfitOption.Quantity = value;
            }
            
            if (StopLossOption != null)
            {
                StopLossOption.Quantity = value;
            }
        }

        /// <summary>
        /// The take-profit, stop-loss and tolerance options are created in every case, even when
        /// they are not added to the list, so IsDirty and the direction and quantity updates still
        /// reach them. Handlers are removed from the previous instances before these are replaced,
        /// so old instances no longer call OnOptionChanged.
        /// </summary>
        protected virtual async Task InitializeTransactionOptions()
        {
            TransactionOptions.Add(this);
            DetachProfitLossOptionsEvents();

            TakeProfitOption = CreateTakeProfitOption();
            StopLossOption = CreateStopLossOption();

            DetachToleranceOptionEvents();
            ToleranceOption = _toleranceTransactionOptionFactory.Create();
            AttachToleranceOptionEvents();

            // Take profit and stop loss are listed only for markets that are neither DMA nor
            // option markets, and only for users without the metals role.
            if (!Market.IsDMA && !Market.IsOptionMarket() && !UserRoles.IsMetalsUser)
            {
                TransactionOptions.Add(TakeProfitOption);
                TransactionOptions.Add(StopLossOption);
            }
            
            if (_interestingItemsPlugin.IsHedgeAllowed && !Market.IsKnockout && !Market.IsOptionMarket())
            {
                // The initial selection goes both to the factory and to Selected. Only New orders
                // leave the hedging choice editable.
                var isHedgingSelected = await GetInitialIsHedgingSelected();
                DetachHedgingOptionEvents();
                HedgingOption = _hedgingTransactionOptionFactory.Create(isHedgingSelected);
                HedgingOption.Selected = isHedgingSelected;
                HedgingOption.IsEditable = NavigationParameter.State == State.New;

                TransactionOptions.Add(HedgingOption);
            }

            // Runs after hedging may have been created, so its handler is attached as well.
            AttachTransactionOptionsEvents();

            InitializeAdditionalTransactionOptions();
            TransactionOptions.Add(new EmptyItemPO());

            // The cache is taken before visibility is applied, so it always holds the full list,
            // ending with the EmptyItemPO.
            _transactionOptionsCache = TransactionOptions.ToList();

            UpdateTransactionOptionsAfterCreation();
            SetVisibilityOfTransactionOptions(IsAdvancedTicket);
            
            // Not awaited, so this method returns before the initialization action completes.
            _initializeBaseTransactionAction
                .AttachDataContext(this)
                .ExecuteGuarded()
                .FireAndForget();
        }

        /// <summary>
        /// Adds to the base observers one more observer, built with this view model.
        /// </summary>
        protected override IEnumerable<IMessageObserver> GetObservers() =>
            base.GetObservers().Append(new TicketLevelOfAdvancementChangeObserver(this));

        /// <summary>
        /// Dirty when any option is dirty, or when Quantity is set and differs from the order
        /// quantity in the navigation parameters. For example, a New ticket with no order and
        /// Quantity 5 compares 5 with null, so it is dirty. An Amend with order quantity 10 and
        /// Quantity 10 is not dirty from quantity. A null Quantity never counts.
        /// </summary>
        protected virtual bool CheckIsDirty()
        {
            return (ToleranceOption?.IsDirty ?? false) ||
                   (HedgingOption?.IsDirty ?? false) ||
                   (StopLossOption?.IsDirty ?? false) ||
                   (TakeProfitOption?.IsDirty ?? false) ||
                   (Quantity.HasValue && Quantity != NavigationParameter?.Order?.Quantity?.Value);
        }

        /// <summary>
        /// Collapsing keeps only the first cached entry, which is the view model itself.
        /// HasTransactionOptions is raised by name because it is computed.
        /// </summary>
        private void SetVisibilityOfTransactionOptions(bool visible)
        {
            if (_transactionOptionsCache is null)
            {
                return;
            }
            
            if (visible)
            {
                TransactionOptions.ReplaceWith(_transactionOptionsCache);
            }
            else
            {
                TransactionOptions.ReplaceWith(new[] { _transactionOptionsCache.First() });
            }
            
            RaisePropertyChanged(nameof(HasTransactionOptions));
        }

        protected abstract ITakeProfitSelectableTransactionOption CreateTakeProfitOption();
        protected abstract IStopLossSelectableTransactionOption CreateStopLossOption();
        protected abstract void InitializeAdditionalTransactionOptions();

        /// <summary>
        /// For New orders the stored "HEDGE_PREFERENCE" decides, and a missing preference gives
        /// false. For Amend orders it depends on whether the order uses one-way hedged positions.
        /// Every other state gives false.
        /// </summary>
        private async Task<bool> GetInitialIsHedgingSelected()
        {
            switch (NavigationParameter.State)
            {
                case State.New:
                    var hedgingPreference = await _clientPreferencesRepository.Get<ToggleState>("HEDGE_PREFERENCE");
                    return hedgingPreference?.Value.ToBool() == true;

                case State.Amend:
                    return NavigationParameter.Order.PositionMethod == PositionMethod.OneWayHedgedPosition;
                
                default:
                    return false;
            }
        }

        /// <summary>
        /// Each setter raises a change only when its text differs under ordinal comparison.
        /// </summary>
        private void SetFormattedSimulationValues(string availableToTrade, string marginRequiredFormatted, string pipPointFormatted)
        {
            AvailableFormatted = availableToTrade;
            MarginRequiredFormatted = marginRequiredFormatted;
            PipPointFormatted = pipPointFormatted;
        }

        /// <summary>
        /// Falls back to a zero amount when the formatted text is null or empty.
        /// </summary>
        private string GetAvailableFormatted()
        {
            var moneyZero = _moneyFactory.CreateZero();
            var lastAvailableToTradeFormatted = LastAvailableToTradeValue.FormattedWithCurrencySymbol;
            return !string.IsNullOrEmpty(lastAvailableToTradeFormatted) 
                ? lastAvailableToTradeFormatted 
                : moneyZero.FormattedWithCurrencySymbol;
        }
        
        /// <summary>
        /// The quantity is copied here whatever the ticket type, unlike the Quantity setter, which
        /// forwards it only for SprAndMob.
        /// </summary>
        private void UpdateTransactionOptionsAfterCreation()
        {
            SetDirectionForOptions(Direction);
            SetQuantityForOptions(Quantity);
        }

        private void AttachTransactionOptionsEvents()
        {
            // Limit options subscribe first; the helpers after this remove each handler before
            // adding it, so repeated attach calls keep a single handler per option.
            TransactionOptions
                .OfType<ISelectableTransactionLimitOption>()
                .ToList()
                .ForEach(x => x.Subscribe());
            
            AttachHedgingOptionEvents();
            AttachProfitLossOptionsEvents();
        }

        private void AttachProfitLossOptionsEvents()
        {
            if (TakeProfitOption != null)
            {
                TakeProfitOption.OptionChanged -= OnOptionChanged;
                TakeProfitOption.OptionChanged += OnOptionChanged; 
            }
            
            if (StopLossOption != null)
            {
                StopLossOption.OptionChanged -= OnOptionChanged;
                StopLossOption.OptionChanged += OnOptionChanged;
            }
        }
        
        private void DetachProfitLossOptionsEvents()
        {
            if (TakeProfitOption != null)
            {
                TakeProfitOption.OptionChanged -= OnOptionChanged;
            }
            
            if (StopLossOption != null)
            {
                StopLossOption.OptionChanged -= OnOptionChanged;
            }
        }
        
        private void AttachToleranceOptionEvents()
        {
            if (ToleranceOption != null)
            {
                ToleranceOption.OptionChanged -= OnOptionChanged; 
                ToleranceOption.OptionChanged += OnOptionChanged; 
            }
        }
        
        private void DetachToleranceOptionEvents()
        {
            if (ToleranceOption != null)
            {
                ToleranceOption.OptionChanged -= OnOptionChanged;
            }
        }

        private void AttachHedgingOptionEvents()
        {
            if (HedgingOption is null)
            {
                return;
            }
            
            HedgingOption.OptionChanged -= OnOptionChanged;
            HedgingOption.OptionChanged += OnOptionChanged;
        }
        
        private void DetachHedgingOptionEvents()
        {
            if (HedgingOption is null)
            {
                return;
            }
            
            HedgingOption.OptionChanged -= OnOptionChanged;
        }

        /// <summary>
        /// IsDirty is raised for every option change, but tolerance changes stop there. Toggling
        /// Selected starts a simulation, and hedging changes also refresh the ticket's volatile
        /// properties.
        /// </summary>
        private void OnOptionChanged(object sender, OptionChangedEventArgs e)
        {
            RaisePropertyChanged(nameof(IsDirty));
            
            if (sender == ToleranceOption)
            {
                return;
            }

            if (string.Equals(e.OptionName, nameof(ISelectableTransactionOption.Selected)))
            {
                TryTriggerSimulation().FireAndForget();
            }

            if (sender is IHedgingSelectableTransactionOption)
            {
                TradeTicket.NotifyVolatileProperties();
            }

            // Limit option values trigger a simulation only when the changed field is the input
            // mode currently selected; for example, a PointsValue change counts only while
            // IsPointsSelected is true. A stop loss trailing points change always triggers one.
            switch(sender)
            {
                case ISelectableTransactionLimitOption limitOption when (e.OptionName == nameof(ISelectableTransactionLimitOption.PriceValue) && limitOption.IsPriceSelected):
                case ISelectableTransactionLimitOption limitOption2 when (e.OptionName == nameof(ISelectableTransactionLimitOption.PointsValue) && limitOption2.IsPointsSelected):
                case ISelectableTransactionLimitOption limitOption3 when (e.OptionName == nameof(ISelectableTransactionLimitOption.ProfitLossValue) && limitOption3.IsProfitLossSelected):
                case IStopLossProperties when (e.OptionName == nameof(IStopLossProperties.PointsForTrailingValue)):
                    TryTriggerSimulation().FireAndForget();
                    break;
            }
        }

        /// <summary>
        /// Does nothing when no hedging option was created. The selection returns to the value the
        /// option was created with.
        /// </summary>
        private void RestoreInitialHedgingOption()
        {
            if (HedgingOption is not null)
            {
                HedgingOption.Selected = HedgingOption.InitialIsSelectedValue;
            }
        }

        /// <summary>
        /// Declared after the members that use it, but its initializer still runs when the object
        /// is constructed.
        /// </summary>
        private MarketStatusSummary _marketStatus = MarketStatusSummary.Undefined;
    }
}
