/*
 * Backs the screen that creates or edits a price alert for one market, keeping the alert price,
 * the live market price, the buy/sell direction and the expiration option in step. Prepare sets
 * the market, state and alert id, InitializeViewModel loads the current price and runs the
 * injected initialize action, and OnAttachEvents then wires market-price ticks, direction changes,
 * expiration changes and alert-count changes into validation. Most of these changes push into a
 * shared refresh subject that is sampled every 250 ms, so one Refresh recomputes distance, price
 * error and the main command's enabled state. Create, update, delete, cancel and try-again end the
 * flow through commands or navigation.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Collections;
using FenvaRex.Domain.Collections.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.ViewModels;
using FenvaRex.Mobile.Core.ViewModels.Charts;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FluentValidation;
using FluentValidation.Results;
using MvvmCross.Commands;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.PriceAlerts.Application.Actions.Interfaces;
using SOLRIRO.PriceAlerts.Application.Commands.Interfaces;
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.Options;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;

using SOLRIRO.PriceAlerts.Contracts;
using SOLRIRO.PriceAlerts.Contracts.Enums;
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Markets.Contracts.Extensions;

namespace SOLRIRO.PriceAlerts.Application.ViewModels
{
    [Title("AlertEditTitle")]
    public class PriceAlertDetailsViewModel
        : ChartContainerViewModelBase<IPriceAlertPrepareParams>, IPriceAlertDetailsViewModel
    {
        /// <summary>
        /// A new array is built on each read; it is passed on ViewResume so an "alert has been
        /// updated" snackbar left from an earlier step is dismissed.
        /// </summary>
        private static string[] SnackbarsToDismiss => new []{ nameof(CommonMessage.AlertHasBeenUpdated) };

        private readonly IValidatePriceAlertLimitReachedAction _validatePriceAlertLimitReachedAction;
        private readonly IDistanceAwayCalculatorFactory _distanceAwayCalculatorFactory;
        private readonly IInitializePriceAlertDetailsAction _initializeAction;
        private readonly IValidator<IPriceAlertDetailsViewModel> _validator;
        /// <summary>
        /// Every source of change (price ticks, price edits, direction changes) pushes here instead
        /// of calling Refresh directly, so bursts collapse into at most one Refresh per sampling
        /// window.
        /// </summary>
        private readonly Subject<Unit> _refreshSubject = new Subject<Unit>();
        private readonly IGetAllOrdersAndPositionsChartDataForSimpleAdapter _chartDataAdapter;
        private readonly IMarketPriceObserver _marketPriceObserver;
        private IPriceAlert _alert;
        private IMarket _market;
        private IDistanceAwayCalculator _distanceAwayCalculator;
        private IDisposable _marketPriceSubscription;
        private IDisposable _refreshSubscription;
        private decimal? _alertPrice;
        /// <summary>
        /// Starts as an uninitialized price so AlertCriterion and distance reads have a value
        /// before the first fetch in InitializeViewModel replaces it.
        /// </summary>
        private MarketPrice _marketPrice = MarketPrice.Uninitialized();
        private IPriceAlertExpirationTypeOption _priceAlertExpirationTypeOption;
        private MarketDirectionSelectionPO _marketDirectionSelection;
        private State _state;
        private int? _alertId;
        private string _alertError;
        private IReadOnlyObservableCollection<IPriceAlert> _source;
        private bool _isAlertBeingCreated;
        private bool _setToDefaultOnViewStart;
        private string _priceError;
        private string _distanceInPoints;

        public PriceAlertDetailsViewModel(
            IInitializePriceAlertDetailsAction initializePriceAlertDetailsAction,
            IUpdatePriceAlertCommandBuilder updatePriceAlertCommandBuilder,
            ICreatePriceAlertCommandBuilder createPriceAlertCommandBuilder,
            IPriceAlertValidatorFactory priceAlertValidatorFactory,
            IValidatePriceAlertLimitReachedAction validatePriceAlertLimitReachedAction,
            IDistanceAwayCalculatorFactory distanceAwayCalculatorFactory,
            IChartContainerPOFactory chartContainerPOFactory,
            IMarketPriceObserver marketPriceObserver,
            IGetAllOrdersAndPositionsChartDataForSimpleAdapter chartDataAdapter)
            : base(chartContainerPOFactory)
        {
            // The limit action and both command builders get this view model as their data
            // context, so they read the alert state from this instance.
            _validatePriceAlertLimitReachedAction = validatePriceAlertLimitReachedAction
                .AttachDataContext(this);
            _distanceAwayCalculatorFactory = distanceAwayCalculatorFactory;
            _marketPriceObserver = marketPriceObserver;
            _initializeAction = initializePriceAlertDetailsAction.AttachDataContext(this);
            _chartDataAdapter = chartDataAdapter;
            UpdateButtonCommand = updatePriceAlertCommandBuilder
                .AttachDataContext(this)
                .AttachActionSource()
                .BuildCommand();
            CreateButtonCommand = createPriceAlertCommandBuilder
                .AttachDataContext(this)
                .AttachActionSource()
                .BuildCommand();
            _validator = priceAlertValidatorFactory.Create();
            // Delete does not remove anything here; it closes the screen and hands AlertId back to
            // the caller inside the result, together with two flags.
            DeleteButtonCommand = new MvxCommand(() =>
            {
                NavigationService.Close<IPriceAlertPrepareParams,IPriceAlertDetailsResult>(
                    this,
                    new PriceAlertDetailsResult(
                        true,
                        false,
                        AlertId));
            });
            CancelButtonCommand = new MvxCommand(() => NavigationService.Close(this));
            TryAgainCommand = new MvxCommand(TryAgainAction);
        }

        /// <summary>
        /// A null Market counts as not an option market because the null-conditional result is
        /// compared with true; the hook is also hidden while any alert error is shown.
        /// </summary>
        public override bool ChartHookVisible =>
            base.ChartHookVisible
            && Market?.IsOptionMarket() != true
            && string.IsNullOrEmpty(AlertError);

        public IPriceAlertExpirationTypeOption PriceAlertExpirationTypeOption
        {
            get => _priceAlertExpirationTypeOption;
            set
            {
                if (Equals(_priceAlertExpirationTypeOption, value))
                {
                    return;
                }

                _priceAlertExpirationTypeOption = value;
                RaisePropertyChanged(() => PriceAlertExpirationTypeOption);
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
                // AlertCriterion depends on the chosen direction, so it is re-raised together with
                // the selection itself.
                RaisePropertyChanged(() => AlertCriterion);
                RaisePropertyChanged(() => MarketDirectionSelection);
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

                // The three button-visibility properties are derived from State, so bindings are
                // told to re-read them whenever State changes.
                _state = value;
                RaisePropertyChanged(() => IsInEditState);
                RaisePropertyChanged(() => ShowDeleteUpdateButtons);
                RaisePropertyChanged(() => ShowSetPriceAlertButton);
                RaisePropertyChanged(() => State);
            }
        }

        public IMvxCommand UpdateButtonCommand { get; }

        public IMvxCommand DeleteButtonCommand { get; }

        public IMvxCommand CreateButtonCommand { get; }

        public IMvxCommand CancelButtonCommand { get; }

        public int? AlertId
        {
            get => _alertId;
            set
            {
                if (_alertId == value)
                {
                    return;
                }

                _alertId = value;
                RaisePropertyChanged(() => AlertId);
            }
        }

        public string AlertError
        {
            get => _alertError;
            set
            {
                if (string.Equals(_alertError, value))
                {
                    return;
                }

                // Setting or clearing an error swaps the button set and can hide the chart hook,
                // so every dependent property is raised before the error itself.
                _alertError = value;
                RaisePropertyChanged(() => ChartHookVisible);
                RaisePropertyChanged(() => ShowCancelTryAgainButtons);
                RaisePropertyChanged(() => ShowDeleteUpdateButtons);
                RaisePropertyChanged(() => ShowSetPriceAlertButton);
                RaisePropertyChanged(() => AlertError);
            }
        }

        public IReadOnlyObservableCollection<IPriceAlert> Source
        {
            get => _source;
            set
            {
                if (Equals(_source, value))
                {
                    return;
                }

                _source = value;
                RaisePropertyChanged(() => Source);
            }
        }

        public bool AlertIsBeingCreated
        {
            get => _isAlertBeingCreated;
            set
            {
                if (_isAlertBeingCreated == value)
                {
                    return;
                }

                _isAlertBeingCreated = value;
                RaisePropertyChanged(() => AlertIsBeingCreated);
            }
        }

        public bool SetToDefaultOnViewStart
        {
            get => _setToDefaultOnViewStart;
            set
            {
                if (_setToDefaultOnViewStart == value)
                {
                    return;
                }

                _setToDefaultOnViewStart = value;
                RaisePropertyChanged(() => SetToDefaultOnViewStart);
            }
        }

        public IMvxCommand TryAgainCommand { get; }

        /// <summary>
        /// Button sets are mutually exclusive: with an error only Cancel/Try again show; without
        /// one, Editing shows Delete/Update and any other state shows Set alert.
        /// </summary>
        public bool ShowDeleteUpdateButtons => IsInEditState && !ShowCancelTryAgainButtons;

        public bool ShowCancelTryAgainButtons => !string.IsNullOrEmpty(AlertError);

        public bool ShowSetPriceAlertButton => !IsInEditState && !ShowCancelTryAgainButtons;

        public IPriceAlert Alert
        {
            get => _alert;
            set
            {
                if (Equals(_alert, value))
                {
                    return;
                }

                _alert = value;
                RaisePropertyChanged(() => Alert);
                // The editable price is copied from the alert's fill rate, or cleared to null for
                // a null alert, which also triggers a refresh through the AlertPrice setter.
                AlertPrice = value?.FillRate.Value;
            }
        }

        public IMarket Market
        {
            get => _market;
            private set
            {
                if (Equals(_market, value))
                {
                    return;
                }

                _market = value;
                RaisePropertyChanged(() => ChartHookVisible);
                RaisePropertyChanged(() => Market);
                // The screen title follows the market name.
                Title = _market.Name;
            }
        }

        public MarketStatusSummary MarketStatus => _marketPrice.MarketStatusSummary;

        public AlertCriterion AlertCriterion
        {
            get
            {
                // Compares against the buy price for Buy and the sell price otherwise, e.g. Buy
                // price 1.2000 with AlertPrice 1.2100 gives AtOrAbove, 1.1900 gives AtOrBelow; a
                // null AlertPrice makes the lifted comparison false, so it also gives AtOrBelow.
                var price = MarketDirectionSelection.Direction == Direction.Buy
                    ? _marketPrice.GetBuyPrice(decimal.Zero)
                    : _marketPrice.GetSellPrice(decimal.Zero);

                return AlertPrice > price
                    ? AlertCriterion.AtOrAbove
                    : AlertCriterion.AtOrBelow;
            }
        }

        public decimal? AlertPrice
        {
            get => _alertPrice;
            set
            {
                if (_alertPrice == value)
                {
                    return;
                }

                _alertPrice = value;
                RaisePropertyChanged(() => AlertCriterion);
                RaisePropertyChanged(() => AlertPrice);

                // Refresh is not run here directly; the sampled subject coalesces fast typing into
                // one validation pass.
                TriggerRefresh();
            }
        }

        public string PriceError
        {
            get => _priceError;
            private set
            {
                if (string.Equals(_priceError, value))
                {
                    return;
                }

                _priceError = value;
                RaisePropertyChanged(() => PriceError);
            }
        }

        public string DistanceInPoints
        {
            get => _distanceInPoints;
            private set
            {
                if (string.Equals(_distanceInPoints, value))
                {
                    return;
                }

                _distanceInPoints = value;
                RaisePropertyChanged(() => DistanceInPoints);
            }
        }

        private bool IsInEditState => State == State.Editing;

        /// <summary>
        /// Runs before initialization, so Market and the distance calculator are ready by the time
        /// InitializeViewModel and OnAttachEvents dereference them.
        /// </summary>
        public override void Prepare(IPriceAlertPrepareParams parameter)
        {
            base.Prepare(parameter);

            Market = parameter.Market;
            if (parameter.AlertId.HasValue)
            {
                AlertId = parameter.AlertId.Value;
                State = State.Editing;
            }

            // The calculator is created for this market and is used by UpdateDistanceAway to turn
            // the price gap into points or pips.
            _distanceAwayCalculator = _distanceAwayCalculatorFactory.Create(parameter.Market);
            // After this line State and AlertId equal exactly what the parameter carries.
            State = parameter.PriceAlertState;
            AlertId = parameter.AlertId;
        }

        public override void OnConnectionRestored()
        {
            // After reconnecting every binding is refreshed, since prices and statuses may have
            // changed while offline.
            RaiseAllPropertiesChanged();
        }

        public override void ViewResume()
        {
            base.ViewResume();

            RequestDismissingSnackbars();
            // Re-raises CanExecuteChanged on return to the screen so the main button reflects any
            // change made while the view was away.
            ValidateCanExecuteOfMainAction();
        }

        /// <summary>
        /// Source, MarketDirectionSelection, PriceAlertExpirationTypeOption and Market are
        /// dereferenced without null checks, so they must be set before events are attached.
        /// </summary>
        public override void OnAttachEvents()
        {
            base.OnAttachEvents();

            _chartDataAdapter.AttachObservers();

            Source.PropertyChanged += OnSourcePropertyChanged;
            MarketDirectionSelection.DirectionChanged += MarketDirectionSelection_DirectionChanged;

            PriceAlertExpirationTypeOption.PropertyChanged += OnPriceAlertExpirationTypeOptionChanged;

            // Live prices for this market feed OnMarketPriceChanged; the subscription is kept so
            // OnDetachEvents can dispose it.
            _marketPriceSubscription = _marketPriceObserver.GetMarketPriceObservable(Market.Id)
                .Subscribe(OnMarketPriceChanged);
            // Sample emits only the latest signal at each 250 ms tick and nothing when no signal
            // arrived, so idle periods cause no Refresh.
            _refreshSubscription = _refreshSubject
                .Sample(TimeSpan.FromMilliseconds(250))
                .Subscribe(_ => Refresh());
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            if (viewFinishing)
            {
                // When the view is really finishing, the caller's result callback is invoked with
                // null so it is completed even if no command closed the screen with a result.
                NavigationParameter?.OnResult?.Invoke(null);
            }

            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// Undoes everything OnAttachEvents set up, so detached screens stop receiving price ticks
        /// and event handlers no longer hold this view model.
        /// </summary>
        public override void OnDetachEvents()
        {
            _chartDataAdapter.DetachObservers();
            _marketPriceSubscription?.Dispose();
            _refreshSubscription?.Dispose();

            MarketDirectionSelection.DirectionChanged -= MarketDirectionSelection_DirectionChanged;
            Source.PropertyChanged -= OnSourcePropertyChanged;
            PriceAlertExpirationTypeOption.PropertyChanged -= OnPriceAlertExpirationTypeOptionChanged;

            base.OnDetachEvents();
        }

        protected override async Task InitializeViewModel()
        {
            await base.InitializeViewModel();

            // The current price is fetched before the initialize action and the first Refresh, so
            // both work with a real quote instead of the uninitialized placeholder.
            _marketPrice = await _marketPriceObserver.GetMarketPrice(Market.Id);

            await _initializeAction.ExecuteGuarded();

            // An immediate Refresh fills distance and validation at once, instead of waiting for
            // the first sampled signal.
            Refresh();

            // The chart on this screen shows no take-profit or stop-loss lines for positions or
            // orders.
            MarketChartViewModel.ShouldShowTakeProfitAndStopLossForPositions = false;
            MarketChartViewModel.ShouldShowTakeProfitAndStopLossForOrders = false;

            _chartDataAdapter.SetMarket(Market);

        }

        /// <summary>
        /// Leaves the distance text empty when AlertPrice is null or zero or no direction is
        /// chosen; otherwise measures from the buy or sell price, picked by direction as in
        /// AlertCriterion.
        /// </summary>
        private void UpdateDistanceAway()
        {
            if (AlertPrice.HasValue
                && AlertPrice != decimal.Zero
                && MarketDirectionSelection != null)
            {
                var price = MarketDirectionSelection.Direction == Direction.Buy
                    ? _marketPrice.GetBuyPrice(decimal.Zero)
                    : _marketPrice.GetSellPrice(decimal.Zero);
                var distanceAway = _distanceAwayCalculator.CalculateDistanceAwayInPointsOrPips(price, AlertPrice.Value);
                // Forex markets use the "FxMarketAwayFormat" text, all others
                // "NonFxMarketAwayFormat", each filled with the calculator's formatted distance.
                DistanceInPoints = LocalizationProvider.GetText(
                    Market.IsForexMarket()
                        ? "FxMarketAwayFormat"
                        : "NonFxMarketAwayFormat",
                    distanceAway.FormattedValue);
            }
            else
            {
                DistanceInPoints = string.Empty;
            }
        }

        /// <summary>
        /// Order matters: distance and PriceError are updated first so the command's CanExecute,
        /// re-queried last, sees current values.
        /// </summary>
        private void Refresh()
        {
            UpdateDistanceAway();
            Validate();
            ValidateCanExecuteOfMainAction();
        }

        private void RequestDismissingSnackbars()
        {
            Messenger.RequestDismissingSnackbar(this, SnackbarsToDismiss);
        }

        private void MarketDirectionSelection_DirectionChanged(Direction obj)
        {
            TriggerRefresh();
        }

        private void TriggerRefresh()
        {
            _refreshSubject.OnNext(Unit.Default);
        }

        /// <summary>
        /// Only changes of Count matter; the new count goes to the limit action, other property
        /// changes of the collection are ignored.
        /// </summary>
        private void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Source.Count))
            {
                _validatePriceAlertLimitReachedAction.ExecuteGuarded(Source.Count);
            }
        }

        /// <summary>
        /// Creating validates with the "Create" rule set and every other state with "Update";
        /// PriceError gets the message the errors hold for AlertPrice.
        /// </summary>
        private void Validate()
        {
            var result = _validator.Validate(this, options => {
                var activeRuleSet = State == State.Creating ? "Create" : "Update";
                options.IncludeRuleSets(activeRuleSet);
            });
            PriceError = result.Errors?.GetMessage(nameof(AlertPrice));
        }

        /// <summary>
        /// Retries the main action for the current state: Creating reruns create, any other state
        /// reruns update.
        /// </summary>
        private void TryAgainAction()
        {
            if (State == State.Creating)
            {
                CreateButtonCommand.Execute();
            }
            else
            {
                UpdateButtonCommand.Execute();
            }
        }

        /// <summary>
        /// An expiration change is validated immediately rather than through the sampled refresh.
        /// </summary>
        private void OnPriceAlertExpirationTypeOptionChanged(object sender, PropertyChangedEventArgs e)
        {
            Validate();
            ValidateCanExecuteOfMainAction();
        }

        /// <summary>
        /// Only the command matching the state is re-queried; states other than Creating and
        /// Editing re-query nothing.
        /// </summary>
        private void ValidateCanExecuteOfMainAction()
        {
            switch (State)
            {
                case State.Creating:
                    CreateButtonCommand.RaiseCanExecuteChanged();
                    break;
                case State.Editing:
                    UpdateButtonCommand.RaiseCanExecuteChanged();
                    break;
            }
        }

        /// <summary>
        /// Stores the tick first so MarketStatus, the direction selection and the later sampled
        /// Refresh all read the new price.
        /// </summary>
        private void OnMarketPriceChanged(MarketPrice marketPrice)
        {
            _marketPrice = marketPrice;
            RaisePropertyChanged(nameof(MarketStatus));
            MarketDirectionSelection?.Update(marketPrice.ToUpdateParam());
            TriggerRefresh();
        }
    }
}
