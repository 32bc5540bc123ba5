/*
 * Drives a request-for-quote confirmation screen. Initialization creates a transaction id and
 * starts listening for RFQ updates keyed by it. The first heartbeat records the server clock
 * offset and places the RFQ order. A matching update that carries a trigger price and original
 * quantity then fills the cost summary, computes the quote expiry and starts a one-second
 * countdown that enables Submit. The screen closes with a submitted, failed or expired result,
 * depending on whether Submit trades against the quote, a rejection arrives, or the countdown runs
 * out.
 */
namespace SOLRIRO.TradeTicketV2.Application.ViewModels;

using global::FenvaRex.Domain.Adapter.Factories.Interfaces;
using global::FenvaRex.Domain.ChangesNotifications;
using global::FenvaRex.Domain.Enums;
using global::FenvaRex.Domain.Models;
using global::FenvaRex.Domain.Models.Interfaces;
using global::FenvaRex.Domain.Models.Subscriptions.Interfaces;
using global::FenvaRex.Domain.Repositories.Interfaces;
using global::FenvaRex.Domain.Services.Interfaces;
using global::FenvaRex.Mobile.Core.Enums.TradeV2;
using global::FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using global::FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using global::FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using global::FenvaRex.Mobile.Core.Messenger.Observers.Base;
using global::FenvaRex.Mobile.Core.Models.FormattedText;
using global::FenvaRex.Mobile.Core.Services.TradeV2.Interfaces;
using global::FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.ViewModels;
using Shared.Abstractions.Factories;
using Shared.Abstractions.Timers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Actions.Interfaces;
using ActionsParameters;
using ActionsParameters.Interfaces;
using global::FenvaRex.Domain.Factories.Interfaces;
using Base;
using Factories;
using Interfaces;
using Models;
using NavigationParams;
using NavigationResults;
using Observers;
using PresentationObjects.Interfaces;
using Services;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using global::SOLRIRO.TradeTicket.Shared.Services;

public class RfqOrderV2ConfirmationViewModel
    : TradeOrderV2ConfirmationViewModelBase<IRfqOrderV2ConfirmationViewModelParams>,
      IRfqOrderV2ConfirmationViewModel,
      IOrderV2UpdatesListenerViewModelBase
{
    private const string GbpIso = "GBP";
    /// <summary>
    /// Tick interval handed to the timer factory; each tick subtracts exactly one second from
    /// QuoteExpirationTime, so the countdown assumes ticks one second apart.
    /// </summary>
    private const int RfqAcceptanceTimerInterval = 1000;

    /// <summary>
    /// Share of the initial remaining quote time at which the countdown turns to warning, e.g. a 20
    /// s quote gives round(20 × 0.3) = 6 s unless the configured critical time is smaller.
    /// </summary>
    private const double DefaultCriticalTimeStartFraction = 0.3;

    private readonly IPlaceRfqOrderV2Action _placeRfqOrderAction;

    private readonly ITradeAgainstQuoteV2Action _tradeAgainstQuoteAction;

    private readonly IFormattedDecimalFactory _formattedDecimalFactory;
    private readonly IRfqV2UpdatesResponseHandler _rfqV2UpdatesResponseHandler;
    private readonly ICashEquityOrderSummaryV2Factory _cashEquityOrderSummaryV2Factory;
    private readonly ICurrencyRepository _currencyRepository;
    private readonly ITimerWrapperFactory _timerWrapperFactory;
    private readonly IOrdersV2MessageBuilder _ordersV2MessageBuilder;

    private readonly IHeartbeatSubscription _heartbeatSubscription;

    /// <summary>
    /// Created per priced quote in StartAcceptanceTimer and torn down by DisposeAcceptanceTimer;
    /// null whenever no countdown is running.
    /// </summary>
    private ITimerWrapper? _acceptanceTimer;
    /// <summary>
    /// Keeps a second InitializeViewModel pass from replacing the transaction id, the listener and
    /// the cancellation source.
    /// </summary>
    private bool _isInitialized;
    /// <summary>
    /// Cancels the pending RFQ placement; created in InitializeViewModel and set to null once a
    /// quote is priced, after which Cancel and ViewDestroy have nothing to cancel.
    /// </summary>
    private CancellationTokenSource? _placeOrderCts;
    /// <summary>
    /// Quote price formatted to the market's decimal places; Submit dereferences it, which
    /// CanExecuteSubmitCommand allows only after IsWaitingForQuote turns false.
    /// </summary>
    private IFormattedDecimal? _price;
    /// <summary>
    /// Starts as the configured critical time and is narrowed per quote in SetQuoteExpirationTime.
    /// </summary>
    private TimeSpan _quoteAcceptanceCriticalTime;
    private TimeSpan _quoteExpirationTime;
    private Task<IPlaceOrderResponse>? _placeRfqOrderTask;
    private bool _requestIsRejected;
    /// <summary>
    /// Server clock minus local clock, taken from the heartbeat and added to local now when
    /// computing how long the quote has left.
    /// </summary>
    private TimeSpan _actualTimeDifference;
    /// <summary>
    /// Holds the heartbeat that triggered the RFQ placement; once set, OnAttachEvents no longer
    /// resubscribes.
    /// </summary>
    private HeartbeatChange? _heartbeatChange;

    public RfqOrderV2ConfirmationViewModel(
        ITimeSpanProvider timeSpanProvider,
        IPlaceRfqOrderV2Action placeRfqOrderAction,
        ITradeAgainstQuoteV2Action tradeAgainstQuoteAction,
        IFormattedDecimalFactory formattedDecimalFactory,
        IRfqV2UpdatesResponseHandler rfqV2UpdatesResponseHandler,
        ITradeConfirmationV2LocalizedService tradeConfirmationLocalizedService,
        ICashEquityOrderSummaryV2Factory cashEquityOrderSummaryV2Factory,
        ICurrencyRepository currencyRepository,
        ITimerWrapperFactory timerWrapperFactory,
        IHeartbeatSubscriptionFactory heartbeatSubscriptionFactory,
        IOrdersV2MessageBuilder ordersV2MessageBuilder)
        : base(tradeConfirmationLocalizedService)
    {
        // Each action is tagged with its own invocation origin, UI for placing the RFQ and
        // TradeAgainstQuote for accepting it.
        _placeRfqOrderAction = placeRfqOrderAction.AttachInvocationOrigin(
            global::FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums.InvocationOrigin.UI);
        _tradeAgainstQuoteAction = tradeAgainstQuoteAction.AttachInvocationOrigin(
            global::FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums.InvocationOrigin.TradeAgainstQuote);
        _formattedDecimalFactory = formattedDecimalFactory;
        _rfqV2UpdatesResponseHandler = rfqV2UpdatesResponseHandler;
        _quoteAcceptanceCriticalTime = timeSpanProvider.GetTimeSpanFor(TimeSpanType.PlaceOrderAcceptanceCritical);
        _cashEquityOrderSummaryV2Factory = cashEquityOrderSummaryV2Factory;
        _currencyRepository = currencyRepository;
        _timerWrapperFactory = timerWrapperFactory;
        // Only created here; the change handler is attached in OnAttachEvents.
        _heartbeatSubscription = heartbeatSubscriptionFactory.Create();
        _ordersV2MessageBuilder = ordersV2MessageBuilder;
    }

    /// <summary>
    /// Starts as Error and switches to Warning once the countdown reaches the critical time;
    /// nothing here sets it back.
    /// </summary>
    private LabelStyle _acceptTimerLabelStyle = LabelStyle.Error;

    public LabelStyle AcceptTimerLabelStyle
    {
        get => _acceptTimerLabelStyle;
        private set
        {
            if (_acceptTimerLabelStyle == value)
            {
                return;
            }
            
            _acceptTimerLabelStyle = value;
            RaisePropertyChanged(() => AcceptTimerLabelStyle);
        }
    }

    /// <summary>
    /// True until the first priced quote; its setter refreshes the title and both commands, which
    /// is what enables Submit.
    /// </summary>
    private bool _isWaitingForQuote = true;
    
    public bool IsWaitingForQuote
    {
        get => _isWaitingForQuote;
        set
        {
            if (_isWaitingForQuote == value)
            {
                return;
            }

            _isWaitingForQuote = value;
            RaisePropertyChanged(() => IsWaitingForQuote);
            Title = GetTitle();
            SubmitCommand.RaiseCanExecuteChanged();
            CancelCommand.RaiseCanExecuteChanged();
        }
    }

    public TimeSpan QuoteExpirationTime
    {
        get => _quoteExpirationTime;
        private set
        {
            if (TimeSpan.Equals(_quoteExpirationTime, value))
            {
                return;
            }
            
            _quoteExpirationTime = value;
            RaisePropertyChanged(() => QuoteExpirationTime);
            
            // Checked only when the value actually changes, e.g. with a 6 s critical time the
            // style turns to Warning on the tick that shows 6 s.
            if (_quoteExpirationTime <= _quoteAcceptanceCriticalTime)
            {
                AcceptTimerLabelStyle = LabelStyle.Warning;
            }
        }
    }

    private Guid _transactionId;

    public Guid TransactionId
    {
        get => _transactionId;
        private set
        {
            if (_transactionId == value)
            {
                return;
            }
            
            _transactionId = value;
            RaisePropertyChanged(() => TransactionId);
        }
    }

    private OrderV2Change? _orderV2Change;
    
    private OrderV2Change? OrderV2Change
    {
        get => _orderV2Change;
        set
        {
            if (Equals(_orderV2Change, value))
            {
                return;
            }
                
            _orderV2Change = value;
            RaisePropertyChanged(() => OrderV2Change);
        }
    }

    public void OnRfqUpdateArrived(OrderV2Change change, bool requestIsRejected = false)
    {
        // Updates without a transaction id or for another transaction are ignored.
        if (change.TransactionId is not { } transactionId || transactionId != TransactionId)
        {
            return;
        }

        UpdateLsResponse(change, requestIsRejected);
    }

    public override void Prepare(IRfqOrderV2ConfirmationViewModelParams parameter)
    {
        base.Prepare(parameter);
        // Sets the header early so the screen shows the "quote requested" title before any quote
        // arrives.
        Title = GetTitle();
    }

    public override void ViewDestroy(bool viewFinishing = true)
    {
        base.ViewDestroy(viewFinishing);
        // Stops the countdown and cancels any pending placement; listening stops only when the
        // view is finishing, so a view that is merely destroyed keeps receiving updates for this
        // transaction.
        DisposeAcceptanceTimer();
        _placeOrderCts?.Cancel();
        
        _heartbeatSubscription.ValueChanged -= HeartbeatSubscriptionOnValueChanged;

        if (viewFinishing)
        {
            _rfqV2UpdatesResponseHandler.StopListening();
        }
    }

#pragma warning disable VSTHRD100
    public override async void ViewResume()
#pragma warning restore VSTHRD100
    {
        base.ViewResume();
        // Resuming waits for initialization to finish.
        await InitializeTask.Task;
    }

    public override void OnAttachEvents()
    {
        base.OnAttachEvents();
        
        // Once a heartbeat has triggered the RFQ, attaching again must not subscribe, or a later
        // heartbeat would place the order a second time.
        if (_heartbeatChange is not null)
        {
            return;
        }
        
        // Removing before adding keeps repeated attach calls from stacking duplicate handlers.
        _heartbeatSubscription.ValueChanged -= HeartbeatSubscriptionOnValueChanged;
        _heartbeatSubscription.ValueChanged += HeartbeatSubscriptionOnValueChanged;
    }

    public override void OnDetachEvents()
    {
        base.OnDetachEvents();
        _heartbeatSubscription.ValueChanged -= HeartbeatSubscriptionOnValueChanged;
    }

    protected override IEnumerable<IMessageObserver> GetObservers() =>
        base.GetObservers().Concat(new[]
        {
            new RfqV2UpdateResponseArriveMessageObserver(this)
        });

    /// <summary>
    /// Submit needs a received quote and no trade request in flight.
    /// </summary>
    protected override bool CanExecuteSubmitCommand() => !IsWaitingForQuote && !ProcessingARequest;

    protected override Task ExecuteCancelCommand()
    {
        // Cancels the RFQ placement while it is still pending; after a quote is priced the source
        // is null and this does nothing.
        _placeOrderCts?.Cancel();
        return base.ExecuteCancelCommand();
    }

    protected override async Task<bool> ExecuteSubmitCommand()
    {
        // Stopping the countdown first keeps the timer from closing the screen as expired while
        // the trade is in flight.
        DisposeAcceptanceTimer();
        
        ProcessingARequest = true;
        CancelCommand.RaiseCanExecuteChanged();

        var tradeAgainstQuoteParams = new TradeAgainstQuoteV2ActionParams(
            TransactionId, NavigationParameter.Market, _price!.Value, OrderV2Change!.OrderId);

        // Passed the default token, so the trade against the quote cannot be cancelled from this
        // screen.
        var placeOrderResponse = await _tradeAgainstQuoteAction.ExecuteGuarded(tradeAgainstQuoteParams, default);

        // A null response or a Rejected status maps to OrderFailed; any other status counts as
        // OrderSubmitted.
        var executionResult = placeOrderResponse is null ||
            placeOrderResponse.PlaceOrderResponse.PlaceOrderStatus == FenvaRex.Endpoints.TradesAndOrders.Enums.PlaceOrderStatus.Rejected
                ? OrderV2ExecutionResult.OrderFailed
                : OrderV2ExecutionResult.OrderSubmitted;

        var confirmationResult = new TradeOrderV2ConfirmationResult(placeOrderResponse, executionResult);

        return await NavigationService
            .Close(this, confirmationResult);
    }

    protected override FormattedText GetInfoFormattedText()
    {
        // The price is pushed into the localized service before the text is built so the text can
        // include it.
        TradeConfirmationLocalizedService.Price = _price;

        var localizedFormattedText = TradeConfirmationLocalizedService
            .GetStyledTextsOfResourceText(LocalizationProvider["TradeTicketV2StopLimitRfqConfirmationLabel"],
                NavigationParameter);

        return new FormattedText(localizedFormattedText.ToArray());
    }

    protected override async Task InitializeViewModel()
    {
        await base.InitializeViewModel();

        if (_isInitialized == false)
        {
            _isInitialized = true;

            TransactionId = Guid.NewGuid();
            // Updates are later matched to this id in OnRfqUpdateArrived, and the RFQ placement
            // carries the same id.
            _rfqV2UpdatesResponseHandler.StartListening(TransactionId);
            _placeOrderCts = new CancellationTokenSource();
        }
    }

    /// <summary>
    /// Runs for the first heartbeat only: it unsubscribes itself, records the clock offset and
    /// places the RFQ order.
    /// </summary>
    private async void HeartbeatSubscriptionOnValueChanged(object? sender, HeartbeatChange e)
    {
        _heartbeatSubscription.ValueChanged -= HeartbeatSubscriptionOnValueChanged;
        _heartbeatChange = e;
        // If the heartbeat date is null the subtraction yields null and the offset falls back to
        // zero; e.g. server 12:00:05 against local 12:00:00 gives +5 s.
        _actualTimeDifference = _heartbeatChange.CurrentDate - FenvaRex.Common.Providers.DateTimeProvider.UtcNow ?? TimeSpan.Zero;

        var actionParams = new PlaceRfqOrderV2ActionParams(
            TransactionId, NavigationParameter.Market, NavigationParameter.Direction,
            NavigationParameter.Quantity.Value, TransactionType);

        // Cancellable through _placeOrderCts from the Cancel command or ViewDestroy.
        var placeOrderResponse = await _placeRfqOrderAction.ExecuteGuarded(actionParams, _placeOrderCts!.Token);

        // No response stops listening and closes the screen through the cancel path.
        if (placeOrderResponse is null)
        {
            _rfqV2UpdatesResponseHandler.StopListening();
            await ExecuteCancelCommand();
            return;
        }

        // A rejected placement closes the screen with OrderFailed and no response attached.
        if (placeOrderResponse.PlaceOrderStatus == FenvaRex.Endpoints.TradesAndOrders.Enums.PlaceOrderStatus.Rejected)
        {
            _rfqV2UpdatesResponseHandler.StopListening();
            var placeOrderV2Result = new TradeOrderV2ConfirmationResult(null, OrderV2ExecutionResult.OrderFailed);
            await NavigationService.Close(this, placeOrderV2Result).ConfigureAwait(false);
            return;
        }
    }

    /// <summary>
    /// The rejection flag and the change are stored before processing, because OnPlaceRfqLsResponse
    /// reads both from fields.
    /// </summary>
    private void UpdateLsResponse(OrderV2Change orderV2Change, bool requestIsRejected = false)
    {
        _requestIsRejected = requestIsRejected;
        OrderV2Change = orderV2Change;
        OnPlaceRfqLsResponse();
    }

    /// <summary>
    /// Each tick below 2 s closes the screen as expired; otherwise one second is subtracted, e.g. 3
    /// s becomes 2 s, then 1 s, and the next tick closes.
    /// </summary>
    private void AcceptanceTimerOnElapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        if (QuoteExpirationTime.TotalSeconds < 2)
        {
            DisposeAcceptanceTimer();

            var result = new TradeOrderV2ConfirmationResult(null, OrderV2ExecutionResult.QuoteExpired);
            // The handler is synchronous, so the close is started and not awaited.
            NavigationService.Close(this, result).FireAndForget();
            return;
        }

        QuoteExpirationTime = QuoteExpirationTime.Subtract(TimeSpan.FromSeconds(1));
    }

    /// <summary>
    /// Safe to call repeatedly; the handler is detached before disposal so a late tick cannot reach
    /// a disposed timer.
    /// </summary>
    private void DisposeAcceptanceTimer()
    {
        if (_acceptanceTimer is null)
        {
            return;
        }
        
        _acceptanceTimer.Stop();
        _acceptanceTimer.Elapsed -= AcceptanceTimerOnElapsed;
        _acceptanceTimer.Dispose();
        _acceptanceTimer = null;
    }

    private string GetTitle()
    {
        if (!IsWaitingForQuote)
        {
            return LocalizationProvider["QuoteReceived"];
        }

        return LocalizationProvider["QuoteRequested"];
    }

    /// <summary>
    /// A rejected update closes with an error; an update without trigger price or original quantity
    /// is ignored and the screen keeps waiting.
    /// </summary>
    private async void OnPlaceRfqLsResponse()
    {
        if (_requestIsRejected)
        {
            await CloseConfirmationViewModelWithError();
            return;
        }

        if (OrderV2Change!.TriggerPrice is null || OrderV2Change.OriginalQuantity is null)
        {
            return;
        }

        _price = _formattedDecimalFactory.Create(OrderV2Change.TriggerPrice, NavigationParameter.Market.PriceDecimalPlaces);
        // Clearing the source leaves the answered RFQ out of reach of the Cancel command.
        _placeOrderCts = null;

        UpdateTimerAndOrderSummary();
    }

    /// <summary>
    /// Order matters: summary first, then expiry and countdown, then IsWaitingForQuote false to
    /// enable Submit, and finally the info text, which reads _price.
    /// </summary>
    private void UpdateTimerAndOrderSummary()
    {
        UpdateOrderSummary();

        SetQuoteExpirationTime();
        StartAcceptanceTimer();

        IsWaitingForQuote = false;
        this.RaisePropertyChanged(() => InfoFormattedText).FireAndForget();
    }

    private void SetQuoteExpirationTime()
    {
        // Expiry is measured against local now shifted by the heartbeat offset; a null expiry
        // yields null and so 0 s.
        var timeUntilExpiration = OrderV2Change!.ExpiryDateTimeUtc - FenvaRex.Common.Providers.DateTimeProvider.UtcNow.Add(_actualTimeDifference);
        var totalSeconds = timeUntilExpiration?.TotalSeconds ?? 0;
        QuoteExpirationTime = TimeSpan.FromSeconds(Math.Round(totalSeconds));
        // The threshold only ever shrinks, e.g. configured 10 s with 20 s left gives min(10, 6) =
        // 6 s, and a later quote can narrow it further.
        _quoteAcceptanceCriticalTime =
            TimeSpan.FromSeconds(Math.Min(_quoteAcceptanceCriticalTime.TotalSeconds,
                Math.Round(totalSeconds * DefaultCriticalTimeStartFraction)));
    }

    private void StartAcceptanceTimer()
    {
        // Any previous countdown is removed so each priced update restarts from its own expiry.
        DisposeAcceptanceTimer();
        
        _acceptanceTimer = _timerWrapperFactory.Create(RfqAcceptanceTimerInterval);
        _acceptanceTimer.Elapsed += AcceptanceTimerOnElapsed;
        _acceptanceTimer.Start();
    }

    private void UpdateOrderSummary()
    {
        // Only a cash equity summary receives cost updates; any other summary is left unchanged.
        if (OrderSummaryPO is not ICashEquityOrderSummaryV2PO cashEquityOrderSummaryV2PoOrder)
        {
            return;
        }

        var accountCurrency = _currencyRepository.FindAccountCurrency();

        // The FX conversion charge is shown only when it is non-zero and the account currency is
        // not GBP.
        var showFxConversionCharge = OrderV2Change!.FxConversionCharge != 0m && !accountCurrency.ISO.Equals(GbpIso);

        var costs = _cashEquityOrderSummaryV2Factory
            .Create(new CreateCashEquityOrderSummaryV2ActionParameter(OrderV2Change.FxConversionCharge,
                OrderV2Change.Commission, OrderV2Change.Tax, OrderV2Change.OrderValue,
                OrderV2Change.TotalValue, NavigationParameter.Market, NavigationParameter.Direction));

        cashEquityOrderSummaryV2PoOrder.UpdateCosts(costs, showFxConversionCharge);
    }

    private async Task CloseConfirmationViewModelWithError()
    {
        // Builds the rejection message from the change and wraps it in a Rejected response with a
        // default request id, so the caller receives the message with the OrderFailed result.
        var errorMessage = _ordersV2MessageBuilder.CreateMessage("OrderV2HasBeenRejected", OrderV2Change!);
        var placeOrderV2Response =
            new PlaceOrderV2Response(new PlaceOrderResponse(sourceRequestId: default,
                FenvaRex.Endpoints.TradesAndOrders.Enums.PlaceOrderStatus.Rejected,
                errorMessage), null, false);

        var placeOrderV2Result =
            new TradeOrderV2ConfirmationResult(placeOrderV2Response, OrderV2ExecutionResult.OrderFailed);

        await NavigationService.Close(this, placeOrderV2Result);
    }
}
