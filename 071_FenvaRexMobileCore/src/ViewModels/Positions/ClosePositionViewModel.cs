/*
 * Drives the screen that closes one or more positions in a single market. It ties together a quote
 * lifecycle, trade simulation, live price and P&L streams, and message observers that react to
 * close responses. Prepare stores any message to republish, and InitializeViewModel runs the
 * initialize action, then fetches the first price and sets up the title and chart source.
 * OnAttachEvents waits for that initialization before subscribing to price and P&L updates.
 * Changes to the quantity start a versioned simulation that waits for the first streamed price.
 * Quote and simulation results both feed buy and sell price adjustments into the
 * direction-selection objects, using the latest stored market price.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Parameters;
using FenvaRex.Mobile.Core.Commands.Positions.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.CloseTrade;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.Options.Interfaces;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.MultiDirection;
using FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.SameDirection;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using SOLRIRO.Charts.DataAdapter.Extensions;
using SOLRIRO.Markets.Contracts.Extensions;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Portfolio.Contracts.Observers;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.Shared.Abstractions.Values;
using SOLRIRO.TradeTicketV1.Application.Converters;

namespace FenvaRex.Mobile.Core.ViewModels.Positions
{
    /// <summary>
    /// Acts as the data context for the attached actions and observers, and as the chart's data
    /// source through SetSource(this), so chart orders and positions are read from
    /// PositionsAggregate.
    /// </summary>
    public class ClosePositionViewModel :
        ChartContainerViewModelBase<IClosePositionsPrepareParams>,
        IClosePositionViewModel,
        IChartDataSource
    {
        private readonly IInitializeClosePositionsViewModelAction _initializeClosePositionsViewModelAction;
        private readonly IAnalyticsService _analyticsService;
        private readonly ICustomSourceChartDataAdapter _chartDataAdapter;
        private readonly IClosePositionTradeInfoLocalizedService _closePositionTradeInfoLocalizedService;
        /// <summary>
        /// Completed by the first OnMarketPriceChanged call; TryTriggerSimulation awaits it, so no
        /// simulation runs before at least one streamed price has been stored in _marketPrice.
        /// </summary>
        private readonly TaskCompletionSource _firstMarketPriceArrivedTcs = new TaskCompletionSource();
        private readonly ICancelQuoteWithSnackbarAction _cancelQuoteWithSnackbarAction;
        private readonly IPerformanceKPIService _performanceKpiService;
        private readonly IFormattedTextFactory _formattedTextFactory;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly ISimulateTradeAction _simulateTradeAction;
        private readonly ITakeProfitTransactionOptionFactory _takeProfitTransactionOptionFactory;
        private readonly IStopLossTransactionOptionFactory _stopLossTransactionOptionFactory;
        private readonly IKnockoutTransactionOptionFactory _knockoutTransactionOptionFactory;
        private readonly IUserRepository _userRepository;
        private readonly IMarketPriceObserver _marketPriceObserver;
        private readonly IPnLObserver _pnLObserver;
        private readonly IDigitalGoldEstimatedValueStringConverter _digitalGoldEstimatedValueStringConverter;
        private IUserRoles _userRoles;
        private IClosePositionCommandBuilder _closePositionCommandBuilder;
        private IMvxCommand _cancelQuoteCommand;
        private IMvxCommand _tryAgainCommand;
        /// <summary>
        /// Message received through Prepare and held until ViewResume publishes it once and clears
        /// it.
        /// </summary>
        private MvxMessage _messageFromOtherViewsToRethrow;
        /// <summary>
        /// Backing field for Quote; CancelQuoteSilently clears it directly without going through
        /// the Quote setter.
        /// </summary>
        private QuoteChange _quote;
        private bool _quotingInProgress;
        private IPositionsAggregate _positionsAggregate;
        private decimal? _quantityToClose;
        /// <summary>
        /// Starts as an uninitialized price rather than null; InitializeViewModel replaces it with
        /// a fetched price, and every observed update replaces it again.
        /// </summary>
        private MarketPrice _marketPrice = MarketPrice.Uninitialized();
        private decimal _adjustPriceForPnLValue;
        /// <summary>
        /// Offer and bid adjustments applied whenever the direction-selection objects are
        /// refreshed; both are written only by SetAdjustmentsToPricing, from a quote or a
        /// simulation.
        /// </summary>
        private decimal _buyPriceAdjustmentValue;
        private decimal _sellPriceAdjustmentValue;
        private IDisposable _marketPriceSubscription;
        private IDisposable _pnlSubscription;
        /// <summary>
        /// Lets OnAttachEvents see that OnDetachEvents ran while it was still awaiting
        /// initialization, so it does not subscribe after detaching.
        /// </summary>
        private bool _eventsAttached;
        /// <summary>
        /// Incremented by every TryTriggerSimulation call; a simulation result is applied only if
        /// no newer call has started. For example, quantity 5 starts version 1 and quantity 6
        /// starts version 2; if version 1 finishes last, its result is dropped.
        /// </summary>
        private int _simulationVersion;
        private Money _profitAndLoss;
        private IMvxAsyncCommand _closePositionCommand;
        private string _error;
        private MarketDirectionSelectionPO _marketDirectionSelection;
        private IMarketPO _marketPO;
        private string? _quoteExpirationTime;
        private bool _isRequestSent;
        private QuoteStatus _quoteCurrentStatus;
        private FormattedText _tradeInfoFormatted;
        private ITradeErrorPO _tradeError;
        private KnockoutUpDownMarketSelectionPO _knockoutUpDownMarketSelection;
        private string _hint;
        private decimal _adjustPriceValue;
        private string _priceAdjustedHintMessage;
        private string _knockoutHintMessage;
        private string _estimatedPriceLabel;

        /// <summary>
        /// Wires this view model into its injected actions as their data context. The initialize
        /// action is tagged as post-show, the run-quote action as user-gesture sourced, and the
        /// snackbar cancel action as system sourced and post-show.
        /// </summary>
        public ClosePositionViewModel(
            IInitializeClosePositionsViewModelAction initializeClosePositionsViewModelAction,
            IRunQuoteDataContextResultAction runQuoteDataContextResultAction,
            IAnalyticsService analyticsService,
            ICustomSourceChartDataAdapter chartDataAdapter,
            IClosePositionTradeInfoLocalizedService closePositionTradeInfoLocalizedService,
            ICancelQuoteWithSnackbarAction cancelQuoteWithSnackbarAction,
            IPerformanceKPIService performanceKpiService,
            IFormattedTextFactory formattedTextFactory,
            IFormattedDecimalFactory formattedDecimalFactory,
            IChartContainerPOFactory chartContainerPOFactory,
            ISimulateTradeAction simulateTradeAction,
            ITakeProfitTransactionOptionFactory takeProfitTransactionOptionFactory,
            IStopLossTransactionOptionFactory stopLossTransactionOptionFactory,
            IKnockoutTransactionOptionFactory knockoutTransactionOptionFactory,
            IUserRepository userRepository,
            IMarketPriceObserver marketPriceObserver,
            IPnLObserver pnLObserver,
            IDigitalGoldEstimatedValueStringConverter digitalGoldEstimatedValueStringConverter)
            : base(chartContainerPOFactory)
        {
            _initializeClosePositionsViewModelAction = initializeClosePositionsViewModelAction;
            // Only configured here; InitializeViewModel executes it after attaching this as the
            // busy handler.
            _initializeClosePositionsViewModelAction
                .AttachInvocationOrigin(InvocationOrigin.POSTSHOW)
                .AttachDataContext(this);

            RunQuoteAction = runQuoteDataContextResultAction;
            _analyticsService = analyticsService;
            _chartDataAdapter = chartDataAdapter;
            _closePositionTradeInfoLocalizedService = closePositionTradeInfoLocalizedService;
            _performanceKpiService = performanceKpiService;
            _formattedTextFactory = formattedTextFactory;
            _formattedDecimalFactory = formattedDecimalFactory;
            _simulateTradeAction = simulateTradeAction;
            _takeProfitTransactionOptionFactory = takeProfitTransactionOptionFactory;
            _stopLossTransactionOptionFactory = stopLossTransactionOptionFactory;
            _knockoutTransactionOptionFactory = knockoutTransactionOptionFactory;
            _userRepository = userRepository;
            _marketPriceObserver = marketPriceObserver;
            _pnLObserver = pnLObserver;
            _digitalGoldEstimatedValueStringConverter = digitalGoldEstimatedValueStringConverter;

            RunQuoteAction
                .AttachActionSource(ActionSource.USERGESTURE)
                .AttachDataContext(this);

            // The field keeps the instance returned by the attach chain, and
            // CancelQuoteWithSnackbar executes that instance.
            _cancelQuoteWithSnackbarAction = cancelQuoteWithSnackbarAction
                .AttachActionSource(ActionSource.SYSTEM)
                .AttachDataContext(this)
                .AttachInvocationOrigin(InvocationOrigin.POSTSHOW);
        }

        public IRunQuoteDataContextResultAction RunQuoteAction { get; }

        /// <summary>
        /// Created lazily on first access and then reused; it cancels through RunQuoteAction.
        /// </summary>
        public IMvxCommand CancelQuoteCommand =>
            _cancelQuoteCommand ?? (_cancelQuoteCommand = new MvxCommand(CancelQuote));

        /// <summary>
        /// Knockout markets get their own label. This reads PositionsAggregate, so it is only valid
        /// once the aggregate has been set.
        /// </summary>
        public string PnLText =>  PositionsAggregate.Market.IsKnockout ? LocalizationProvider[nameof(Resources.LocalStrings.PnLKnockouts)] : LocalizationProvider[nameof(Resources.LocalStrings.PositionInfoPnL)];

        /// <summary>
        /// Delegates to the built command, so a ClosePositionCommandBuilder must have been assigned
        /// before this is read. It is re-raised on quantity, command and price changes because the
        /// command's CanExecute is re-evaluated each time.
        /// </summary>
        public bool CanClose => ClosePositionCommand.CanExecute();

        public string PnLLabel => LocalizationProvider[nameof(Resources.LocalStrings.PositionInfoPnL)];

        public Money ProfitAndLoss
        {
            get => _profitAndLoss;
            private set
            {
                // The equality guard stops repeated P&L ticks with the same value from raising
                // notifications.
                if (_profitAndLoss == value)
                {
                    return;
                }

                _profitAndLoss = value;
                RaisePropertyChanged(() => ProfitAndLoss);
            }
        }

        public IMvxAsyncCommand ClosePositionCommand
        {
            get => _closePositionCommand;
            // Set only through the ClosePositionCommandBuilder setter. CanClose is raised as well
            // because it is derived from this command.
            private set
            {
                if (Equals(_closePositionCommand, value))
                {
                    return;
                }

                _closePositionCommand = value;
                RaisePropertyChanged(() => CanClose);
                RaisePropertyChanged(() => ClosePositionCommand);
            }
        }

        public IClosePositionCommandBuilder ClosePositionCommandBuilder
        {
            get => _closePositionCommandBuilder;
            set
            {
                if (Equals(_closePositionCommandBuilder, value))
                {
                    return;
                }

                _closePositionCommandBuilder = value;
                RaisePropertyChanged(() => ClosePositionCommandBuilder);
                // A null builder produces a null command through the null-conditional call;
                // otherwise the command is built with a user-gesture source and this view model as
                // its data context.
                ClosePositionCommand = _closePositionCommandBuilder?
                    .AttachActionSource(ActionSource.USERGESTURE)
                    .AttachDataContext(this)
                    .BuildCommand();
            }
        }

        public string Error
        {
            get => _error;
            set
            {
                if (string.Equals(_error, value, StringComparison.Ordinal))
                {
                    return;
                }

                _error = value;
                RaisePropertyChanged(() => Error);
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
                // Direction is read from this selection, so its notification is raised together
                // with the selection's.
                RaisePropertyChanged(() => Direction);
                RaisePropertyChanged(() => MarketDirectionSelection);
            }
        }

        public IMarketPO MarketPO
        {
            get => _marketPO;
            set
            {
                if (Equals(_marketPO, value))
                {
                    return;
                }

                _marketPO = value;
                // ChartHookVisible and Market are both derived from MarketPO, so they are
                // re-raised with it.
                RaisePropertyChanged(() => ChartHookVisible);
                RaisePropertyChanged(() => Market);
                RaisePropertyChanged(() => MarketPO);
            }
        }

        public string QuoteExpirationTime
        {
            get => _quoteExpirationTime;
            set
            {
                if (string.Equals(_quoteExpirationTime, value, StringComparison.Ordinal))
                {
                    return;
                }

                _quoteExpirationTime = value;
                RaisePropertyChanged(() => QuoteExpirationTime);
            }
        }

        public bool IsRequestSent
        {
            get => _isRequestSent;
            set
            {
                if (_isRequestSent == value)
                {
                    return;
                }

                _isRequestSent = value;
                RaisePropertyChanged(() => IsRequestSent);
            }
        }

        public QuoteChange Quote
        {
            get => _quote;
            // There is no equality guard, so every assignment re-raises the close button state and
            // recomputes the quoting flag and the price adjustments, even when the value is
            // unchanged.
            set
            {
                _quote = value;
                RaisePropertyChanged(() => CloseButtonTitleState);
                RaisePropertyChanged(() => Quote);
                // A null quote means no active quote: quoting stops, and the P&L adjustment and
                // both pricing adjustments go back to zero.
                if (value is null)
                {
                    IsQuotingInProgress = false;
                    AdjustPriceForPnLValue = Decimal.Zero;
                SetAdjustmentsToPricing(Decimal.Zero, Decimal.Zero);
                }
                else
                {
                    IsQuotingInProgress = true;
                    // The P&L adjustment follows the side being traded. With Direction Buy,
                    // OfferAdjust 0.2 and BidAdjust -0.1, the P&L adjustment is 0.2, the buy
                    // adjustment 0.2 and the sell adjustment -0.1.
                    AdjustPriceForPnLValue = Direction == Direction.Buy ? value.OfferAdjust : value.BidAdjust;
                    SetAdjustmentsToPricing(value.OfferAdjust, value.BidAdjust);
                }
            }
        }

        public bool IsQuotingInProgress
        {
            get => _quotingInProgress;
            set
            {
                if (_quotingInProgress == value)
                {
                    return;
                }

                // While a quote is active, quantity editing, the close-trade area and the chart
                // hook all recompute to hidden.
                _quotingInProgress = value;
                RaisePropertyChanged(() => QuantityChangesAllowed);
                RaisePropertyChanged(() => CloseTradeVisible);
                RaisePropertyChanged(() => ChartHookVisible);
                RaisePropertyChanged(() => IsQuotingInProgress);

                // The chart is forced hidden when quoting starts, but this setter does not show it
                // again when quoting ends.
                if (_quotingInProgress)
                {
                    ChartVisible = false;
                }
            }
        }

        public QuoteStatus QuoteCurrentStatus
        {
            get => _quoteCurrentStatus;
            set
            {
                if (_quoteCurrentStatus == value)
                {
                    return;
                }

                _quoteCurrentStatus = value;
                RaisePropertyChanged(() => QuoteCurrentStatus);
            }
        }

        public IPositionsAggregate PositionsAggregate
        {
            get => _positionsAggregate;
            set
            {
                if (Equals(_positionsAggregate, value))
                {
                    return;
                }

                // Many derived properties read the aggregate, so they are all re-raised here, and
                // the formatted trade info is rebuilt for every new aggregate.
                _positionsAggregate = value;
                RaisePropertyChanged(() => PnLText);
                RaisePropertyChanged(() => FirstPosition);
                RaisePropertyChanged(() => IsHedgeSelected);
                RaisePropertyChanged(() => MultiPositionCanEditQuantity);
                RaisePropertyChanged(() => QuantityChangesAllowed);
                RaisePropertyChanged(() => SinglePositionCanEditQuantity);
                RaisePropertyChanged(() => IsToReduce);
                RaisePropertyChanged(() => CloseButtonTitleState);
                RaisePropertyChanged(() => PositionsAggregate);

                UpdateTradeInfo();
            }
        }

        public decimal? QuantityToClose
        {
            get => _quantityToClose;
            set
            {
                if(_quantityToClose == value)
                {
                    return;
                }

                // Each change starts a new simulation without awaiting it; the result is applied
                // later only if it is still the newest version.
                _quantityToClose = value;
                RaisePropertyChanged(() => CanClose);
                RaisePropertyChanged(() => CloseButtonTitleState);
                RaisePropertyChanged(() => Quantity);
                RaisePropertyChanged(() => IsToReduce);
                RaisePropertyChanged(() => QuantityToClose);
                TryTriggerSimulation().FireAndForget();
                
                // Digital gold users also get their estimated-value hint recomputed right away for
                // the new quantity.
                if (ShouldShowEstimatedValue)
                {
                    CalculateEstimatedPrice();
                }
            }
        }

        public FormattedText TradeInfoFormatted
        {
            get => _tradeInfoFormatted;
            set
            {
                if (Equals(_tradeInfoFormatted, value))
                {
                    return;
                }

                _tradeInfoFormatted = value;
                RaisePropertyChanged(() => TradeInfoFormatted);
            }
        }

        /// <summary>
        /// With no quote, closing 3 of 10 gives ReducePosition and closing 10 of 10 gives
        /// ClosePosition. Any active quote gives AcceptQuote, whatever the quantity.
        /// </summary>
        public CloseButtonState CloseButtonTitleState =>
            Quote is null ? IsToReduce ? CloseButtonState.ReducePosition : CloseButtonState.ClosePosition : CloseButtonState.AcceptQuote;

        /// <summary>
        /// A failure counts as present when either the error message or the error title is
        /// non-empty.
        /// </summary>
        public bool HasTransactionFailed =>
            !string.IsNullOrEmpty(TradeError?.Message) || !string.IsNullOrEmpty(TradeError?.Title);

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

                // Visibility of the close area and the chart hook depends on whether a failure is
                // shown, so both are re-raised with the error.
                RaisePropertyChanged(() => HasTransactionFailed);
                RaisePropertyChanged(() => CloseTradeVisible);
                RaisePropertyChanged(() => ChartHookVisible);
                RaisePropertyChanged(() => TradeError);
            }
        }

        /// <summary>
        /// NFA users can never edit the quantity. Other users can edit it for a single partially
        /// closeable position, or for several positions in one direction, but not while a quote is
        /// active.
        /// </summary>
        public bool QuantityChangesAllowed =>
            _userRepository.GetUser().Roles.IsNfaUser == false && (SinglePositionCanEditQuantity || MultiPositionCanEditQuantity) && !IsQuotingInProgress;

        /// <summary>
        /// Option markets never show the chart hook, even when the close area is visible.
        /// </summary>
        public override bool ChartHookVisible =>
            CloseTradeVisible && !MarketPO.Market.IsOptionMarket();

        public bool CloseTradeVisible => !HasTransactionFailed && !IsQuotingInProgress;


        /// <summary>
        /// Clearing the error brings back the close area, because HasTransactionFailed and
        /// CloseTradeVisible are re-raised by the TradeError setter.
        /// </summary>
        public IMvxCommand TryAgainCommand =>
            _tryAgainCommand ?? (_tryAgainCommand = new MvxCommand(() => TradeError = null));

        public KnockoutUpDownMarketSelectionPO KnockoutUpDownMarketSelection
        {
            get => _knockoutUpDownMarketSelection;
            set
            {
                if (Equals(_knockoutUpDownMarketSelection, value))
                {
                    return;
                }

                _knockoutUpDownMarketSelection = value;
                RaisePropertyChanged(() => KnockoutUpDownMarketSelection);
            }
        }

        /// <summary>
        /// Precedence: digital gold users always see the estimated value; otherwise a non-empty
        /// price-adjusted message wins over the knockout message.
        /// </summary>
        public string Hint => ShouldShowEstimatedValue ? EstimatedPriceLabel : !string.IsNullOrEmpty(PriceAdjustedHintMessage) ? PriceAdjustedHintMessage : KnockoutHintMessage;

        public string PriceAdjustedHintMessage
        {
            get => _priceAdjustedHintMessage;
            set
            {
                if (string.Equals(_priceAdjustedHintMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _priceAdjustedHintMessage = value;
                RaisePropertyChanged(() => Hint);
                RaisePropertyChanged(() => PriceAdjustedHintMessage);
            }
        }

        /// <summary>
        /// Holds the adjustment from the latest accepted simulation result.
        /// </summary>
        public decimal AdjustPriceValue
        {
            get => _adjustPriceValue;
            private set
            {
                if(decimal.Equals(_adjustPriceValue, value))
                {
                    return;
                }

                _adjustPriceValue = value;
                RaisePropertyChanged(() => AdjustPriceValue);
            }
        }

        public string KnockoutHintMessage
        {
            get => _knockoutHintMessage;
            set
            {
                if (string.Equals(_knockoutHintMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _knockoutHintMessage = value;
                RaisePropertyChanged(() => Hint);
                RaisePropertyChanged(() => KnockoutHintMessage);
            }
        }

        public IMarket Market => MarketPO.Market;

        public decimal AdjustPriceForPnLValue
        {
            get => _adjustPriceForPnLValue;
            private set
            {
                if (decimal.Equals(_adjustPriceForPnLValue, value))
                {
                    return;
                }

                // Each new adjustment disposes the current P&L subscription and subscribes again
                // with that value, so P&L reflects the quoted price. PositionsAggregate must
                // already be set.
                _adjustPriceForPnLValue = value;
                RaisePropertyChanged(() => AdjustPriceForPnLValue);

                _pnlSubscription?.Dispose();
                _pnlSubscription = _pnLObserver.GetPnLObservable(PositionsAggregate.Positions, AdjustPriceForPnLValue).Subscribe(OnPnLChanged);
            }
        }

        public decimal? Quantity => QuantityToClose;

        public Direction Direction
        {
            // Read from MarketDirectionSelection, which must be set before Direction, the quote
            // setter or a simulation uses it.
            get => MarketDirectionSelection.Direction;
            set { }
        }

        /// <summary>
        /// Relies on _userRoles, which is cached in InitializeViewModel, and on a non-empty
        /// position list.
        /// </summary>
        public bool IsHedgeSelected => _userRoles.IsNfaUser == false && FirstPosition.PositionMethod == PositionMethod.Hedge;

        /// <summary>
        /// Takes index 0, so the aggregate must hold at least one position.
        /// </summary>
        private IPosition FirstPosition => _positionsAggregate.Positions[0];

        private bool MultiPositionCanEditQuantity => !PositionsAggregate.IsSingle && PositionsAggregate.IsOneDirection;

        /// <summary>
        /// Editing needs a single position that is partially closeable; several positions only need
        /// to share one direction.
        /// </summary>
        private bool SinglePositionCanEditQuantity => PositionsAggregate.IsSingle
                                                      && PositionsAggregate.Positions.First().IsPartiallyCloseable;

        /// <summary>
        /// Compares with the aggregate's full quantity. A null quantity is never equal to a value,
        /// so it also counts as a reduction: null against 10 gives true.
        /// </summary>
        private bool IsToReduce => QuantityToClose != PositionsAggregate.Quantity.Value;

        /// <summary>
        /// Losing the connection only makes the close command re-check whether it can execute.
        /// </summary>
        public override void OnConnectionLost() => ((IMvxCommand)ClosePositionCommand)?.RaiseCanExecuteChanged();

        public override void OnConnectionRestored()
        {
            ((IMvxCommand)ClosePositionCommand)?.RaiseCanExecuteChanged();
            // When the connection comes back, any running quote is cancelled through the
            // system-sourced snackbar action.
            CancelQuoteWithSnackbar();
        }

        public void CancelQuote() => RunQuoteAction?.Cancel();

        public void CancelQuoteSilently()
        {
            // Only the backing field is cleared, so quoting flags, price adjustments and bound
            // properties keep their current values and no notifications are raised.
            RunQuoteAction?.CancelSilently();
            _quote = null;
        }

        public void CancelFailedTransaction()
        {
        }

        public void CancelQuoteIfNecessary()
        {
            // Cancels only when a quote exists, so calling this with no quote does nothing.
            if (Quote is not null)
            {
                RunQuoteAction?.Cancel();
            }
        }

        public void CancelQuoteWithSnackbar() =>
            _cancelQuoteWithSnackbarAction.ExecuteGuarded();

        /// <summary>
        /// async void, so callers cannot await it. It first waits for initialization, because
        /// Market and PositionsAggregate are needed for the subscriptions.
        /// </summary>
        public override async void OnAttachEvents()
        {
            _eventsAttached = true;
            if (InitializeTask?.Task != null)
            {
                await InitializeTask.Task;
            }

            // OnDetachEvents may have run during the await; in that case nothing is subscribed.
            if (!_eventsAttached)
            {
                return;
            }

            _chartDataAdapter.AttachObservers();
            // Any existing subscription is disposed before it is replaced, so attaching twice does
            // not leave duplicate price or P&L handlers.
            _marketPriceSubscription?.Dispose();
            _marketPriceSubscription = _marketPriceObserver
                .GetMarketPriceObservable(Market.Id)
                .Subscribe(OnMarketPriceChanged);

            _pnlSubscription?.Dispose();
            _pnlSubscription = _pnLObserver.GetPnLObservable(PositionsAggregate.Positions, AdjustPriceForPnLValue).Subscribe(OnPnLChanged);
        }

        public override void OnDetachEvents()
        {
            // The flag is cleared first so that an OnAttachEvents call still awaiting
            // initialization returns without subscribing.
            _eventsAttached = false;
            _marketPriceSubscription?.Dispose();
            _pnlSubscription?.Dispose();
            _chartDataAdapter.DetachObservers();
        }

        public override void ViewResume()
        {
            base.ViewResume();

            // The message passed in at navigation is republished on the first resume and then
            // dropped, so later resumes do not publish it again.
            if (_messageFromOtherViewsToRethrow != null)
            {
                Messenger.Publish(_messageFromOtherViewsToRethrow);
                _messageFromOtherViewsToRethrow = null;
            }

            // Ends the deal-ticket measurement that InitializeViewModel starts.
            _performanceKpiService.EndMeasureDealTicket();
        }

        public override void Prepare(IClosePositionsPrepareParams parameter)
        {
            base.Prepare(parameter);

            if (NavigationParameter.MessageToRethrow != null)
            {
                // A close response that asked for a quote marks the request as already sent before
                // the screen is shown.
                if (NavigationParameter.MessageToRethrow is PositionsCloseResponseMessage positionCloseResponseMessage &&
                    positionCloseResponseMessage.IsQuoteRequested)
                {
                    IsRequestSent = true;
                }

                // Every non-null incoming message is kept for ViewResume, whatever its type.
                _messageFromOtherViewsToRethrow = parameter.MessageToRethrow;
            }
        }

        /// <summary>
        /// The order matters. Roles are cached before IsHedgeSelected can use them, and the
        /// initialize action runs before anything reads Market or PositionsAggregate. The price is
        /// then fetched and the title built, and the chart source is set last.
        /// </summary>
        protected override async Task InitializeViewModel()
        {
            _performanceKpiService.StartMeasureDealTicket();

            await base.InitializeViewModel();
            _userRoles = _userRepository.GetUser().Roles;

            MarketChartViewModel.ShouldShowTakeProfitAndStopLossForPositions = true;
            MarketChartViewModel.ShouldShowTakeProfitAndStopLossForOrders = false;

            // Runs with this view model as its busy handler; the steps after it read Market and
            // PositionsAggregate, so these must be populated by the time it finishes.
            await _initializeClosePositionsViewModelAction
                .AttachBusyHandlerType(this)
                .ExecuteGuarded();

            // Gives an initial price before the stream delivers one; this does not complete
            // _firstMarketPriceArrivedTcs.
            _marketPrice = await _marketPriceObserver.GetMarketPrice(Market.Id);

            // The knockout level is formatted with the market's own decimal places and included in
            // the market name used as the title.
            var knockoutLevel = _formattedDecimalFactory.Create(PositionsAggregate.KnockoutLevel,
                PositionsAggregate.Market.KnockoutLevelDecimalPlaces);
            TitleFormatted =
                _formattedTextFactory.CreateMarketName(PositionsAggregate.Market.GetMarketName(knockoutLevel),
                    PositionsAggregate.Market.IsKnockout);

            _chartDataAdapter.SetSource(this);
        }

        protected override IEnumerable<IMessageObserver> GetObservers()
        {
            // Adds both the same-direction and the multi-direction close observer sets to the base
            // observers.
            return base.GetObservers().Concat(GetSameDirectionObservers()).Concat(GetMultiDirectionObservers());
        }

        public Task ResetValues()
        {
            // Cancellation happens synchronously, so an already completed task is returned.
            CancelQuote();
            return Task.CompletedTask;
        }

        public IList<IChartOrder> GetChartOrders()
        {
            // Flattens each position's stop and limit orders into chart orders tagged with that
            // position's OrderId. For example, one position with both orders and one with neither
            // give two chart orders.
            return PositionsAggregate.Positions
                .Select(position => CreateOrders(position.OrderId, position.StopOrder, position.LimitOrder))
                .SelectMany(s => s).ToList();

            static List<IChartOrder> CreateOrders(long orderId, IOrder stopLimit, IOrder takeProfit)
            {
                var list = new List<IChartOrder>();


                // Missing stop or limit orders are skipped, so a position can contribute zero, one
                // or two entries.
                if (stopLimit is not null)
                {
                    list.Add(stopLimit.ToChartOrder(orderId));
                }

                if (takeProfit is not null)
                {
                    list.Add(takeProfit.ToChartOrder(orderId));
                }

                return list;
            }
        }

        public int GetMarketPrecision()
        {
            return Market.GetPricePrecision();
        }

        public IList<IChartPosition> GetChartPositions(Func<PositionId, Money?> pnlProvider)
        {
            // The caller's P&L provider is passed straight through for each position.
            return PositionsAggregate.Positions.ToChartPositions(pnlProvider);
        }

        private void SetSimulationValues(decimal adjustValue)
        {
            // A simulated adjustment is applied with opposite signs: an adjustment of 0.5 gives a
            // buy adjustment of 0.5 and a sell adjustment of -0.5.
            SetAdjustmentsToPricing(adjustValue, adjustValue * -1);
            
            // The hint appears only for a non-zero adjustment; zero clears it back to null.
            PriceAdjustedHintMessage = adjustValue != Decimal.Zero
                ? LocalizationProvider[nameof(Resources.LocalStrings.TradeTicketOrderAdjustedPrice)]
                : null;
        }

        private async Task TryTriggerSimulation()
        {
            // The version is taken before the quantity check, so setting the quantity to null or
            // zero still invalidates any simulation already in flight.
            var simulationVersion = ++_simulationVersion;
            if (Quantity is null or <= 0)
            {
                return;
            }

            // Simulations wait here until the first streamed price arrives; after that the task is
            // complete and they continue immediately.
            await _firstMarketPriceArrivedTcs.Task; //getting market price using async, may arrive too late so we need to wait for at least on price update first

            var takeProfit =  _takeProfitTransactionOptionFactory.Create(TransactionMode.Edit, Market, FirstPosition);
            var stopLoss =  _stopLossTransactionOptionFactory.Create(TransactionMode.Edit, Market, FirstPosition);
            // A knockout option is only built for knockout markets; other markets pass null.
            var knockout = Market.IsKnockout ? _knockoutTransactionOptionFactory.Create(Market, Direction, Quantity, _positionsAggregate.KnockoutLevel) : null;

            var tradeSimulation = await _simulateTradeAction.ExecuteGuarded(new TradeSimulationParams(Market, _marketPrice, _positionsAggregate.KnockoutLevel, Quantity, Direction, this,
                FirstPosition.AutoRollover, takeProfit, stopLoss, knockout));

            // A null or failed simulation, or one overtaken by a newer version, leaves the current
            // adjustments unchanged.
            if (simulationVersion == _simulationVersion && tradeSimulation is { IsSuccessful: true })
            {
                SetSimulationValues(tradeSimulation.AdjustValue);
                AdjustPriceValue = tradeSimulation.AdjustValue;
            }
        }

        private void UpdateTradeInfo()
        {
            // The buy or sell format is chosen by the aggregate's order direction, then split into
            // styled pieces using the aggregate's values.
            string tradeInfoFormat = _positionsAggregate.OrderDirection == Direction.Buy
                ? LocalizationProvider[nameof(Resources.LocalStrings.ClosePositionBuyTradeInfoFormat)]
                : LocalizationProvider[nameof(Resources.LocalStrings.ClosePositionSellTradeInfoFormat)];

            var texts =
                _closePositionTradeInfoLocalizedService.GetStyledTextsOfResourceText(tradeInfoFormat, _positionsAggregate);

            TradeInfoFormatted = new FormattedText(texts.ToArray());
        }

        private void OnMarketPriceChanged(MarketPrice price)
        {
            // The market and the direction-selection objects are updated before the price is
            // stored; the selection objects use the current quote or simulation adjustments.
            Market.UpdateMarketPrice(price);
            UpdateMarketDirectionSelectionPOs(price);

            _marketPrice = price;
            // TrySetResult only has an effect the first time; later ticks leave the already
            // completed task as it is.
            _firstMarketPriceArrivedTcs.TrySetResult();
            
            // The close command may depend on the live price, so CanClose is re-raised on every
            // tick.
            RaisePropertyChanged(nameof(CanClose));
            if (ShouldShowEstimatedValue)
            {
                CalculateEstimatedPrice();
            }
        }

        private void OnPnLChanged(Money pnl)
        {
            ProfitAndLoss = pnl;
        }

        private IEnumerable<IMessageObserver> GetMultiDirectionObservers()
        {
            // The quote, dealer-approval and success observers are created first, because the
            // unsuccessful-close observer receives all three.
            var multiDirectionQuoteClosePositionTransactionObserver =
                new MultiDirectionQuoteClosePositionTransactionObserver(CloseToRootCommand,
                    LocalizationProvider, _analyticsService);

            var multiDirectionDealerApprovalClosePositionTransactionObserver =
                new MultiDirectionDealerApprovalClosePositionMessageObserver(GetType(), CloseToRootCommand,
                    LocalizationProvider, _analyticsService);

            var multiDirectionSuccessfulClosePositionTransactionObserver =
                new MultiDirectionSuccessfulClosePositionsMessageObserver(CloseToRootCommand, LocalizationProvider,
                    _analyticsService);

            var multiDirectionUnsuccessfulClosePositionTransactionObserver =
                new MultiDirectionUnsuccessfulClosePositionsMessageObserver(CloseToRootCommand,
                    LocalizationProvider,
                    _analyticsService,
                    multiDirectionQuoteClosePositionTransactionObserver,
                    multiDirectionDealerApprovalClosePositionTransactionObserver,
                    multiDirectionSuccessfulClosePositionTransactionObserver);

            return new IMessageObserver[]
            {
                multiDirectionQuoteClosePositionTransactionObserver,
                multiDirectionDealerApprovalClosePositionTransactionObserver,
                multiDirectionSuccessfulClosePositionTransactionObserver,
                multiDirectionUnsuccessfulClosePositionTransactionObserver,
            };
        }

        private IEnumerable<IMessageObserver> GetSameDirectionObservers()
        {
            // This view model is passed for both constructor arguments.
            var sameDirectionQuoteClosePositionTransactionObserver = new SameDirectionQuoteClosePositionTransactionObserver(this, this);
            var sameDirectionSuccessfulClosePositionTransactionObserver =
                new SameDirectionSuccessfulClosePositionsMessageObserver(CloseToRootCommand, LocalizationProvider,
                    _analyticsService);

            var sameDirectionDealerApprovalClosePositionTransactionObserver =
                new SameDirectionDealerApprovalClosePositionMessageObserver(GetType(), CloseToRootCommand,
                    LocalizationProvider, _analyticsService);

            // This observer also receives the other three same-direction observers it was built
            // with.
            var sameDirectionRetryOpenTransactionObserver =
                new SameDirectionUnsuccessfulClosePositionsMessageObserver(CloseToRootCommand,
                    LocalizationProvider,
                    _analyticsService,
                    sameDirectionQuoteClosePositionTransactionObserver,
                    sameDirectionDealerApprovalClosePositionTransactionObserver,
                    sameDirectionSuccessfulClosePositionTransactionObserver);

            return new IMessageObserver[]
            {
                sameDirectionQuoteClosePositionTransactionObserver,
                sameDirectionDealerApprovalClosePositionTransactionObserver,
                sameDirectionSuccessfulClosePositionTransactionObserver,
                sameDirectionRetryOpenTransactionObserver,
            };
        }

        private void SetAdjustmentsToPricing(decimal offerAdjustment, decimal bidAdjustment)
        {
            // Both values are stored and then applied right away using the last stored market
            // price.
            _buyPriceAdjustmentValue = offerAdjustment;
            _sellPriceAdjustmentValue = bidAdjustment;
            UpdateMarketDirectionSelectionPOs(_marketPrice);
        }

        private void UpdateMarketDirectionSelectionPOs(MarketPrice marketPrice)
        {
            // A null price skips the update, but the adjustments have already been stored for the
            // next price.
            if (marketPrice is null)
            {
                return;
            }

            var param = marketPrice.ToUpdateParam(_buyPriceAdjustmentValue, _sellPriceAdjustmentValue);
            MarketDirectionSelection.Update(param);
            // The knockout selection is optional, so it is updated only when it is set.
            KnockoutUpDownMarketSelection?.Update(param);
        }
        private string EstimatedPriceLabel
        {
            get => _estimatedPriceLabel;
            set
            {
                if (string.Equals(_estimatedPriceLabel, value, StringComparison.Ordinal))
                {
                    return;
                }

                _estimatedPriceLabel = value;
                RaisePropertyChanged(() => Hint);
                RaisePropertyChanged(() => EstimatedPriceLabel);
            }
        }

        /// <summary>
        /// Read from the repository on every access instead of using the cached roles.
        /// </summary>
        private bool ShouldShowEstimatedValue => _userRepository.GetUser().Roles.IsDigitalGoldUser;

        private void CalculateEstimatedPrice()
        {
            // A null quantity is converted as zero, and the extra out value is discarded.
            var estimatedValue = _digitalGoldEstimatedValueStringConverter.Convert(Market, Direction, Quantity.GetValueOrDefault() , out var _);
            EstimatedPriceLabel = $"{LocalizationProvider[nameof(Resources.LocalStrings.CryptoTradeEstimatedValue)]}: {estimatedValue}";
        }
    }
}
