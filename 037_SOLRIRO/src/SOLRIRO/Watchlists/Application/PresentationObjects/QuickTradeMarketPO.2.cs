/*
 * Presents one watchlist market row that can run a quick trade, moving through transaction states
 * such as NotStarted, Confirmation, Quote, Successful and Failed. Setting TransactionState runs
 * UpdateState, which adds this row to or removes it from the shared quick-trade holder service,
 * rebuilds the formatted confirmation, quote or result texts, and starts or cancels a delayed
 * reset to NotStarted. Trades, swipes and quantity changes go to the commands holder with this
 * object as the argument, and callers report outcomes through OnSuccessfulTransaction and
 * OnFailedTransaction. Price ticks refresh the texts of the current state, and each direction
 * change starts a background simulation that may update AdjustPriceValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Timers;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Helpers;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using SOLRIRO.Watchlists.Application.Services;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.Markets.Contracts.Calculators;

namespace SOLRIRO.Watchlists.Application.PresentationObjects;

public class QuickTradeMarketPO : WatchlistMarketPO, IQuickTradeMarketPO
{
    /// <summary>
    /// How long a Successful or Failed result stays visible before the delayed action resets the
    /// row: 20000 ms, that is 20 seconds.
    /// </summary>
    private const int TradeResultShownIntervalMillis = 20000;
    
    private readonly CiDecimalTextInputFormatterHelper _quantityFormatterHelper;
    private readonly IQuickTradeMarketsHolderService _quickTradeMarketsHolderService;
    private readonly Func<IRunQuoteDataContextResultAction> _runQuoteDataContextResultActionFunc;
    private readonly IFormattedDecimalFactory _formattedDecimalFactory;
    private readonly INIGOService _nigoService;
    private readonly QuickTradeMarketCommandsHolder _quickTradeMarketCommandsHolder;
    private readonly ITradeSimulationService _tradeSimulationService;
    private readonly IClientPreferencesRepository _clientPreferencesRepository;
    private readonly IDelayedAction _delayedAction;

    private IMvxAsyncCommand _buySwipeMenuCommand;
    private IMvxAsyncCommand _buyFullSwipeCommand;
    private IMvxAsyncCommand _sellSwipeMenuCommand;
    private IMvxAsyncCommand _sellFullSwipeCommand;
    
    private QuickTransactionState _quickTransactionState;
    private decimal _quantity;
    private QuoteChange _quote;
    private bool _isQuotingInProgress;
    private IRunQuoteDataContextResultAction _runQuoteAction;
    private QuoteStatus _quoteCurrentStatus;
    private MvxAsyncCommand _changeQuantityCommand;
    private MvxCommand _cancelCommand;
    private MvxCommand _doneCommand;
    private IMvxAsyncCommand _submitCommand;
    private Direction _selectedDirection;
    /// <summary>
    /// Set by OnFailedTransaction and read by UpdateState when entering Failed to build the alert
    /// text. CancelQuote clears it.
    /// </summary>
    private ITradeErrorPO _tradeError;
    private IMvxCommand _showNIGOMessageCommand;
    private FormattedText _confirmationDirectionAndName;
    private FormattedText _confirmationQuantityAndPrice;
    private FormattedText _resultDetailsText;
    private FormattedText _quoteDirectionQuantityAndPrice;
    private string _transactionResultTitle;
    private bool _isQuickTradingEnabled;
    private string _quoteExpirationTime;
    private bool _isRequestSent;
    private decimal _adjustPriceValue;

    public QuickTradeMarketPO(
        WatchlistMarket market,
        IMvxMessenger messenger,
        INumberFormatInfoRepository numberFormatInfoRepository,
        IQuickTradeMarketsHolderService quickTradeMarketsHolderService,
        Func<IRunQuoteDataContextResultAction> runQuoteDataContextResultActionFunc,
        IFormattedDecimalFactory formattedDecimalFactory,
        INIGOService nigoService,
        IFormattedTextFactory formattedTextFactory,
        QuickTradeMarketCommandsHolder quickTradeMarketCommandsHolder,
        IMarketCommandsHolder marketCommands,
        ITradeSimulationService tradeSimulationService,
        IClientPreferencesRepository clientPreferencesRepository,
        IReactiveTimersFactory timersFactory,
        IDailyChangeCalculator dailyChangeCalculator,
        IObservable<MarketPrice> marketPriceObservable,
        MarketPrice marketPrice,
        bool showSpread)
        : base(market, messenger, formattedTextFactory, marketCommands, dailyChangeCalculator, marketPriceObservable, marketPrice, showSpread)
    {
        _quickTradeMarketsHolderService = quickTradeMarketsHolderService.NotNull(nameof(quickTradeMarketsHolderService));
        _runQuoteDataContextResultActionFunc = runQuoteDataContextResultActionFunc.NotNull(nameof(runQuoteDataContextResultActionFunc));
        _formattedDecimalFactory = formattedDecimalFactory.NotNull(nameof(formattedDecimalFactory));
        _nigoService = nigoService.NotNull(nameof(nigoService));
        _quickTradeMarketCommandsHolder = quickTradeMarketCommandsHolder.NotNull(nameof(quickTradeMarketCommandsHolder));
        _tradeSimulationService = tradeSimulationService;
        _clientPreferencesRepository = clientPreferencesRepository.NotNull(nameof(clientPreferencesRepository));
        // The delayed action is created once and reused. Successful and Failed start it, and
        // NotStarted cancels it, so a manual Done or Cancel stops a pending automatic reset.
        _delayedAction = timersFactory.CreateDelayedAction(TimeSpan.FromMilliseconds(TradeResultShownIntervalMillis),
            () => TransactionState = QuickTransactionState.NotStarted);

        // Uses the market's quantity decimal places, so every quantity string from
        // GetQuantityFormatted follows that market's precision.
        _quantityFormatterHelper = new CiDecimalTextInputFormatterHelper(
            numberFormatInfoRepository,
            Market.QuantityDecimalPlaces);

        // Wires the NIGO message command once, at construction, based on the NIGO check at that
        // moment.
        AttachCommands(quickTradeMarketCommandsHolder);
    }
    
    /// <summary>
    /// Cancel and Done both reset to NotStarted, which removes the row from the holder service,
    /// cancels quotes and stops the delayed reset.
    /// </summary>
    public IMvxCommand CancelCommand => _cancelCommand ??= new MvxCommand(() => TransactionState = QuickTransactionState.NotStarted);
    /// <summary>
    /// Runs the shared quick-trade action guarded with this row. CanSubmitTrade gates it, and that
    /// gate is re-queried whenever TransactionState, QuoteCurrentStatus or the NIGO contract
    /// changes.
    /// </summary>
    public IMvxAsyncCommand SubmitCommand => _submitCommand ??= new MvxAsyncCommand(() => _quickTradeMarketCommandsHolder.QuickTradeAction.ExecuteGuarded(this), CanSubmitTrade);
    public IMvxCommand DoneCommand => _doneCommand ??= new MvxCommand(() => TransactionState = QuickTransactionState.NotStarted);
    /// <summary>
    /// Each swipe command is built on first access and forwards to the matching holder command,
    /// passing this row so the shared command knows which market it acts on.
    /// </summary>
    public override IMvxAsyncCommand BuySwipeMenuCommand => _buySwipeMenuCommand ??= new MvxAsyncCommand(() => _quickTradeMarketCommandsHolder.BuySwipeMenuCommand.ExecuteAsync(this));
    public override IMvxAsyncCommand BuyFullSwipeCommand => _buyFullSwipeCommand ??= new MvxAsyncCommand(() => _quickTradeMarketCommandsHolder.BuyFullSwipeCommand.ExecuteAsync(this));
    public override IMvxAsyncCommand SellSwipeMenuCommand => _sellSwipeMenuCommand ??= new MvxAsyncCommand(() => _quickTradeMarketCommandsHolder.SellSwipeMenuCommand.ExecuteAsync(this));
    public override IMvxAsyncCommand SellFullSwipeCommand => _sellFullSwipeCommand ??= new MvxAsyncCommand(() => _quickTradeMarketCommandsHolder.SellFullSwipeCommand.ExecuteAsync(this));

    /// <summary>
    /// Stays null unless the NIGO check passed in the constructor's AttachCommands.
    /// </summary>
    public IMvxCommand ShowNIGOMessageCommand { get => _showNIGOMessageCommand; private set => SetProperty(ref _showNIGOMessageCommand, value); }
    /// <summary>
    /// Both execution and its can-execute check go to the holder's command, each with this row as
    /// the argument.
    /// </summary>
    public IMvxAsyncCommand ChangeQuantityCommand => _changeQuantityCommand ??= new MvxAsyncCommand(() => _quickTradeMarketCommandsHolder.ChangeQuantityCommand.ExecuteAsync(this), () => _quickTradeMarketCommandsHolder.ChangeQuantityCommand.CanExecute(this));

    public FormattedText ConfirmationDirectionAndName { get => _confirmationDirectionAndName; set => SetProperty(ref _confirmationDirectionAndName, value); }
    public FormattedText ConfirmationQuantityAndPrice { get => _confirmationQuantityAndPrice; set => SetProperty(ref _confirmationQuantityAndPrice, value); }
    public FormattedText ResultDetailsText { get => _resultDetailsText; set => SetProperty(ref _resultDetailsText, value); }
    public FormattedText QuoteDirectionQuantityAndPrice { get => _quoteDirectionQuantityAndPrice; set => SetProperty(ref _quoteDirectionQuantityAndPrice, value); }
    public string TransactionResultTitle { get => _transactionResultTitle; set => SetProperty(ref _transactionResultTitle, value); }

    public QuickTransactionState TransactionState
    {
        get => _quickTransactionState;
        set
        {
            // An equal value returns early, so UpdateState's side effects (holder add or remove,
            // timer start or cancel) happen only on real transitions.
            if (_quickTransactionState == value)
            {
                return;
            }

            _quickTransactionState = value;
            RaisePropertyChanged(nameof(SubmitCommand));
            RaisePropertyChanged();
            // Runs before IsProcessing and the submit command are refreshed, so views re-query
            // them after the holder, texts and timer match the new state.
            UpdateState(value);
            RaisePropertyChanged(nameof(IsProcessing));

            SubmitCommand.RaiseCanExecuteChanged();
        }
    }
    /// <summary>
    /// True only in InProgress. UpdateState has no branch for that state, so entering it changes
    /// nothing but these notifications.
    /// </summary>
    public bool IsProcessing => _quickTransactionState == QuickTransactionState.InProgress;

    public bool IsQuickTradingEnabled
    {
        get => _isQuickTradingEnabled;
        set
        {
            if (_isQuickTradingEnabled == value)
            {
                return;
            }

            _isQuickTradingEnabled = value;
            // AdditionalInfoText depends on this flag, so bound views must re-read it.
            RaisePropertyChanged(nameof(AdditionalInfoText));
            RaisePropertyChanged();
        }
    }

    public Direction SelectedDirection
    {
        get => _selectedDirection;
        set
        {
            // There is no equality check. Setting the same direction again still raises the change
            // and starts another simulation.
            _selectedDirection = value;
            RaisePropertyChanged();
            // Runs without awaiting. A later call can finish first, so AdjustPriceValue shows
            // whichever simulation succeeded last.
            TryTriggerSimulation().FireAndForget();
        }
    }
    public string QuantityFormatted => GetQuantityFormatted();
    public QuantityDisplayOptions QuantityDisplayOptions => GetQuantityDisplayOptions();

    public decimal Quantity
    {
        get => _quantity;
        set
        {
            // QuantityFormatted and QuantityDisplayOptions are computed from Quantity, so they are
            // notified only when it really changes.
            if (Equals(_quantity, value))
            {
                return;
            }

            _quantity = value;
            RaisePropertyChanged();
            RaisePropertyChanged(nameof(QuantityFormatted));
            RaisePropertyChanged(nameof(QuantityDisplayOptions));
        }
    }

    public QuoteChange Quote
    {
        get => _quote;
        set
        {
            if (Equals(_quote, value))
            {
                return;
            }

            _quote = value;
            RaisePropertyChanged();

            // A null quote turns quoting off and resets both price adjustments to zero. A non-null
            // quote turns quoting on and applies its offer and bid adjustments through the base
            // pricing.
            if (value is null)
            {
                IsQuotingInProgress = false;
                SetAdjustmentsToPricing(0, 0);
            }
            else
            {
                // Moves the state to Quote only when quoting was previously off, because
                // IsQuotingInProgress ignores an unchanged value.
                IsQuotingInProgress = true;
                SetAdjustmentsToPricing(value.OfferAdjust, value.BidAdjust);
            }
        }
    }
    /// <summary>
    /// Non-empty only when quick trading is enabled and the market is a crypto market. Otherwise
    /// the base row shows no extra line.
    /// </summary>
    public override string AdditionalInfoText => IsQuickTradingEnabled && Market.IsCryptoMarket() ? LocalizationProvider.GetText("CryptocurrencyServicesPoweredByZeroHash") : string.Empty;
    public string QuoteExpirationTime { get => _quoteExpirationTime; set => SetProperty(ref _quoteExpirationTime, value); }

    public bool IsQuotingInProgress
    {
        get => _isQuotingInProgress;
        set
        {
            if (_isQuotingInProgress == value)
            {
                return;
            }

            _isQuotingInProgress = value;
            RaisePropertyChanged();

            // Turning quoting on enters the Quote state. Turning it off leaves TransactionState as
            // it is.
            if (value)
            {
                TransactionState = QuickTransactionState.Quote;
            }

        }
    }
    public bool IsRequestSent { get => _isRequestSent; set => SetProperty(ref _isRequestSent, value); }
    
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
            RaisePropertyChanged();
            SubmitCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Created on first access from the factory function, with this row attached as its data
    /// context. Later accesses reuse the same instance.
    /// </summary>
    public IRunQuoteDataContextResultAction RunQuoteAction =>
        _runQuoteAction ??= _runQuoteDataContextResultActionFunc().AttachDataContext(this).AttachActionSource();

    public decimal AdjustPriceValue { get => _adjustPriceValue; private set => SetProperty(ref _adjustPriceValue, value); }
    
    public void OnFailedTransaction(ITradeErrorPO error)
    {
        // The error is stored before the state changes because UpdateState's Failed branch reads
        // its Title and Message. A null error resets to NotStarted instead.
        _tradeError = error;

        if (_tradeError is null)
        {
            TransactionState = QuickTransactionState.NotStarted;
            return;
        }
        
        TransactionState = QuickTransactionState.Failed;
    }

    public void CancelOtherRequests()
    {
        // Takes a snapshot with ToList, because each reset to NotStarted below removes that market
        // from the holder service while the loop runs. This row itself is reset too if it is in
        // one of these states.
        var tradeMarkets = _quickTradeMarketsHolderService
            .Get(QuickTransactionState.Confirmation, QuickTransactionState.Failed, QuickTransactionState.Successful)
            .ToList();

        foreach (var tradeMarket in tradeMarkets)
        {
            tradeMarket.TransactionState = QuickTransactionState.NotStarted;
        }
    }

    public void OnSuccessfulTransaction(decimal? price)
    {
        // ResultDetailsText is built before the state moves to Successful, because UpdateState
        // does not build it for that state.
        TransactionResultTitle = LocalizationProvider["TradeFilled"];

        var directionText = SelectedDirection == Direction.Buy
            ? LocalizationProvider["Bought"]
            : LocalizationProvider["Sold"];

        var texts = new List<IStyledTextBase>
        {
            StyledTextFactory.Create(directionText, LabelStyle.WhiteBold160, (int)SelectedDirection),
            StyledTextFactory.Space,
            StyledTextFactory.Create(QuantityFormatted, LabelStyle.HeaderSmall)
        };

        // The " at " words are added only for a known price. The price part is appended in both
        // cases, with a null price passed on to the formatter.
        if (price is not null)
        {
            texts.AddRange(new []
            {
                StyledTextFactory.Space,
                StyledTextFactory.Create(LocalizationProvider["At"], LabelStyle.Secondary),
                StyledTextFactory.Space
            });
        }

        var styledTexts = GetStyledPrice(price);
        texts.AddRange(styledTexts);

        ResultDetailsText = new FormattedText(texts.ToArray());
        TransactionState = QuickTransactionState.Successful;
    }

    public void CancelQuote()
    {
        // Cancels the running quote of every row in the Quote state, then this row's own quote if
        // one was ever created.
        var tradeMarkets = _quickTradeMarketsHolderService.Get(QuickTransactionState.Quote).ToList();
        foreach (var tradeMark in tradeMarkets)
        {
            tradeMark.RunQuoteAction?.Cancel();
        }

        _tradeError = null;
        _runQuoteAction?.Cancel();
    }

    public void CancelQuoteSilently()
    {
        // Writes the field directly and skips the Quote setter, so no change is raised and
        // IsQuotingInProgress and the pricing adjustments keep their values. RunQuoteAction
        // creates the action if it does not exist yet.
        RunQuoteAction?.CancelSilently();
        _quote = null;
    }

    public override void Subscribe()
    {
        base.Subscribe();

        // Subscribe to contract change for NIGO to hide submit button when there's no longer NIGO contract
        if (_nigoService.CheckIsNIGO())
        {
            _nigoService.ContractChanged += NigoServiceOnContractChanged;
        }
    }

    public override void Unsubscribe()
    {
        base.Unsubscribe();
        _nigoService.ContractChanged -= NigoServiceOnContractChanged;
    }

    /// <summary>
    /// A price tick refreshes only the texts the current state shows, so Confirmation and Quote
    /// always show the latest price.
    /// </summary>
    protected override void OnMarketPriceChanged(MarketPrice marketPrice)
    {
        base.OnMarketPriceChanged(marketPrice);

        if (TransactionState == QuickTransactionState.Confirmation)
        {
            ConfirmationDirectionAndName = GetConfirmationDirectionAndNameText();
            ConfirmationQuantityAndPrice = GetConfirmationQuantityAndPriceText();
        }

        if (TransactionState == QuickTransactionState.Quote)
        {
            QuoteDirectionQuantityAndPrice = GetQuoteDirectionQuantityAndPrice();
        }

        // Display options include the market status summary, which can change with a price update
        // even when Quantity does not.
        RaisePropertyChanged(nameof(QuantityDisplayOptions));
    }
    
    private string GetQuantityFormatted()
    {
        // A zero quantity shows the localized placeholder instead of "0".
        if (Quantity == decimal.Zero)
        {
            return LocalizationProvider["QuickTradingQuantityPlaceholder"];
        }

        // Step 1.
        var truncatedQuantity = Quantity.Truncate(Market.QuantityDecimalPlaces);
        // Step 2.

        var canTruncateTrailingZeroes = Market.CanTruncateTrailingZeroes();
        // Markets that allow it drop trailing zeros, so 2.5000 becomes 2.5. Other markets keep
        // them and are padded in step 4.
        if (canTruncateTrailingZeroes)
        {
            truncatedQuantity = truncatedQuantity.TruncateTrailingZeros();
        }

        // Step 3.
        var stepOneResult = _quantityFormatterHelper.GetFormattedDecimal(truncatedQuantity);

        // Step 4.
        if (!canTruncateTrailingZeroes)
        {
            // Pads the formatted text with zeros up to the market's quantity decimal places, so
            // with 4 places 2.5 shows as 2.5000.
            _quantityFormatterHelper.TryAddTrailingZeros(stepOneResult, Market.QuantityDecimalPlaces, out stepOneResult);
        }

        return stepOneResult;
    }

    private QuantityDisplayOptions GetQuantityDisplayOptions()
    {
        // HasValue mirrors the zero check in GetQuantityFormatted, so views can tell the
        // placeholder from a real quantity.
        return new QuantityDisplayOptions
        {
            HasValue = Quantity != decimal.Zero,
            MarketStatusSummary = MarketStatusSummary
        };
    }

    private FormattedText GetConfirmationDirectionAndNameText()
    {
        // The direction enum value cast to int is passed as the extra style argument so the label
        // can be styled by direction.
        var directionText = SelectedDirection == Direction.Buy
            ? LocalizationProvider["BuyFirstCapital"]
            : LocalizationProvider["SellFirstCapital"];

        return new FormattedText(new[]
        {
            StyledTextFactory.Create(directionText, LabelStyle.WhiteBold160, (int)SelectedDirection),
            StyledTextFactory.Space,
            StyledTextFactory.Create(Name, LabelStyle.WhiteBold)
        });
    }
    
    /// <summary>
    /// Produces "quantity at price", taking the buy or sell price from AddPriceLabel.
    /// </summary>
    private FormattedText GetConfirmationQuantityAndPriceText()
    {
        var texts = new List<IStyledTextBase>
        {
            StyledTextFactory.Create(QuantityFormatted, LabelStyle.HeaderSmall),
            StyledTextFactory.Space,
            StyledTextFactory.Create(LocalizationProvider["At"], LabelStyle.Secondary),
            StyledTextFactory.Space
        };

        AddPriceLabel(texts);
        return new FormattedText(texts.ToArray());
    }
    
    private FormattedText GetQuoteDirectionQuantityAndPrice()
    {
        var directionText = SelectedDirection == Direction.Buy
            ? LocalizationProvider["BuyFirstCapital"]
            : LocalizationProvider["SellFirstCapital"];

        var texts = new List<IStyledTextBase>
        {
            StyledTextFactory.Create(directionText, LabelStyle.WhiteBold160, (int)SelectedDirection),
            StyledTextFactory.Space,
            StyledTextFactory.Create(QuantityFormatted, LabelStyle.HeaderSmall),
            StyledTextFactory.Space,
            StyledTextFactory.Create(LocalizationProvider["At"], LabelStyle.Secondary),
            StyledTextFactory.Space
        };

        AddPriceLabel(texts);
        return new FormattedText(texts.ToArray());
    }
    
    private void AddPriceLabel(List<IStyledTextBase> styledTexts)
    {
        // Buy uses the buy price shifted by BuyPriceAdjustmentValue, sell uses the sell price
        // shifted by SellPriceAdjustmentValue, matching the adjustments set from a quote.
        var formattedPrice = SelectedDirection == Direction.Buy
            ? MarketPrice.GetFormattedBuyPrice(BuyPriceAdjustmentValue)
            : MarketPrice.GetFormattedSellPrice(SellPriceAdjustmentValue);

        styledTexts.AddRange(formattedPrice.GetStyledTextsWithSuperscript(LabelStyle.HeaderSmall));
    }

    private void AttachCommands(QuickTradeMarketCommandsHolder commandsHolder)
    {
        // For non-NIGO clients ShowNIGOMessageCommand is never assigned and stays null.
        if (!_nigoService.CheckIsNIGO())
        {
            return;
        }

        ShowNIGOMessageCommand = commandsHolder.ShowNIGOMessageIfNeededCommand;
    }

    private bool CanSubmitTrade()
    {
        // Submission is blocked for NIGO clients and while a result is showing. Otherwise,
        // including Confirmation and Quote, it is allowed.
        return !_nigoService.CheckIsNIGO() && TransactionState != QuickTransactionState.Successful && TransactionState != QuickTransactionState.Failed;
    }
    
    private void UpdateState(QuickTransactionState state)
    {
        switch (state)
        {
            // Leaving the flow unregisters the row, cancels quotes and stops the pending
            // auto-reset.
            case QuickTransactionState.NotStarted:
            {
                _quickTradeMarketsHolderService.Remove(this);
                CancelQuote();
                _delayedAction?.Cancel();
                break;
            }
            case QuickTransactionState.Confirmation:
            {
                // Registering here lets CancelOtherRequests on another row find this one and reset
                // it.
                _quickTradeMarketsHolderService.Add(this);
                ConfirmationDirectionAndName = GetConfirmationDirectionAndNameText();
                ConfirmationQuantityAndPrice = GetConfirmationQuantityAndPriceText();
                break;
            }
            // Only the quote text is rebuilt here. The holder registration from Confirmation stays
            // in place.
            case QuickTransactionState.Quote:
            {
                QuoteDirectionQuantityAndPrice = GetQuoteDirectionQuantityAndPrice();
                break;
            }
            case QuickTransactionState.Successful:
            {
                _quickTradeMarketsHolderService.Add(this);
                // Starts the 20-second timer that sets NotStarted, which then removes the row and
                // cancels quotes.
                _delayedAction.Run();
                break;
            }
            case QuickTransactionState.Failed:
            {
                _quickTradeMarketsHolderService.Add(this);
                // Needs _tradeError to be non-null. OnFailedTransaction ensures this by routing a
                // null error to NotStarted.
                ResultDetailsText = new FormattedText(new[]
                {
                    StyledTextFactory.Create(_tradeError.Title, LabelStyle.Alert),
                    StyledTextFactory.Space,
                    StyledTextFactory.Create(_tradeError.Message, LabelStyle.White)
                });

                _delayedAction.Run();
                break;
            }
        }
    }
    
    private List<IStyledTextBase> GetStyledPrice(decimal? price)
    {
        // Formats with the market's price precision and fractional pip superscript index, then
        // styles the pip digits as superscript.
        var formattedPrice = _formattedDecimalFactory.CreatePrice(price, Market.GetPricePrecision(), Market.FractionalPipSuperscriptIndex);
        return formattedPrice.GetStyledTextsWithSuperscript(LabelStyle.HeaderSmall);
    }
    
    /// <summary>
    /// A NIGO contract change can flip the first condition of CanSubmitTrade, so the submit button
    /// re-queries it.
    /// </summary>
    private void NigoServiceOnContractChanged(object sender, ContractChange e) => SubmitCommand.RaiseCanExecuteChanged();
    
    private async Task TryTriggerSimulation()
    {
        // A missing hedge preference counts as disabled, through the null-conditional and the
        // false default.
        var hedgeIsEnabled = (await _clientPreferencesRepository.Get<ToggleState>("HEDGE_PREFERENCE"))?.Value.ToBool() ?? false;
        var result = await _tradeSimulationService.ExecuteSimulation(Market, MarketPrice, Quantity, SelectedDirection, hedgeIsEnabled);

        // A failed simulation leaves AdjustPriceValue at its previous value.
        if (result.IsSuccessful)
        {
            AdjustPriceValue = result.AdjustValue;
        }
    }
}
