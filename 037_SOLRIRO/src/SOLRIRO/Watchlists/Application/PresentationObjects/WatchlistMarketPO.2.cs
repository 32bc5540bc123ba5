/*
 * Presents one watchlist market as a bindable row, formatting sell and buy prices, spread, daily
 * change and market status from MarketPrice values. It also exposes swipe and menu commands that
 * forward to a shared command holder with this row's market id. Subscribe attaches to the price
 * observable, and each pushed price goes through OnMarketPriceChanged into UpdateMarketPrice, then
 * completes the waiter from WaitForSubscription. Unsubscribe detaches and cancels that waiter.
 * Derived types shift the shown prices with SetAdjustmentsToPricing. Setters raise a change only
 * when the value differs.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;
using FenvaRex.Mobile.Core.Enums.UILibrary.States.Common;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.Markets.Contracts;
using SOLRIRO.Markets.Contracts.Calculators;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.Models;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.Watchlists.Application.PresentationObjects;

public class WatchlistMarketPO : POBase, IWatchlistMarketPO, ISubscriber
{
    private readonly IMvxMessenger _messenger;
    private readonly IFormattedTextFactory _formattedTextFactory;
    private readonly IMarketPOCommandsHolder _marketCommands;
    private readonly IDailyChangeCalculator _dailyChangeCalculator;

    /// <summary>
    /// Source of price updates, attached only between Subscribe and Unsubscribe; it may be null, in
    /// which case nothing is attached.
    /// </summary>
    private readonly IObservable<MarketPrice> _marketPriceObservable;
    /// <summary>
    /// Localized placeholder shown in a price label while that side has no price.
    /// </summary>
    private readonly string _awaitingDataText;

    private IMvxCommand _addToWatchlistSwipeMenuCommand;
    private IMvxAsyncCommand _buySwipeMenuCommand;
    private IMvxAsyncCommand _buyFullSwipeCommand;
    private IMvxAsyncCommand _sellSwipeMenuCommand;
    private IMvxAsyncCommand _sellFullSwipeCommand;

    private IDisposable _marketPriceSubscription;

    /// <summary>
    /// Completed with true by the first pushed price after it is created. It is cancelled and
    /// dropped on Unsubscribe, then recreated lazily by WaitForSubscription.
    /// </summary>
    private TaskCompletionSource<bool> _waitForSubscriptionTaskCompletionSource;

    private PriceState _buyPriceState;
    private PriceState _sellPriceState;

    private string _spreadFormatted;
    private bool _subscribed;
    private MarketStatusSummary _marketStatusSummary;
    private FormattedText _formattedDailyChange;
    private IMvxCommand _swipeStartedCommand;

    /// <summary>
    /// A non-null initial price is needed, because the label texts read it directly before
    /// UpdateMarketPrice's null check. Both adjustment values are still zero here, so the first
    /// labels show unadjusted prices.
    /// </summary>
    public WatchlistMarketPO(
        WatchlistMarket market,
        IMvxMessenger messenger,
        IFormattedTextFactory formattedTextFactory,
        IMarketPOCommandsHolder marketCommands,
        IDailyChangeCalculator dailyChangeCalculator,
        IObservable<MarketPrice> marketPriceObservable,
        MarketPrice marketPrice,
        bool showSpread)
    {
        WatchlistMarket = market;

        _messenger = messenger;
        _formattedTextFactory = formattedTextFactory;
        _marketCommands = marketCommands;
        _dailyChangeCalculator = dailyChangeCalculator;
        _marketPriceObservable = marketPriceObservable;

        Name = market.Market.Name;

        DisplayOrder = market.DisplayOrder;
        ShowSpread = showSpread;

        _waitForSubscriptionTaskCompletionSource = new TaskCompletionSource<bool>();

        _awaitingDataText = LocalizationProvider["NoPriceText"];

        MarketPrice = marketPrice;

        // The labels must exist before UpdateMarketPrice runs, because UpdateSell and UpdateBuy
        // change these objects in place rather than replacing them.
        SellLabelFormattedText = MarketPriceFormattedText.CreateWithSuperscript(
            MarketPrice.SellPriceWasNotSet ? null : MarketPrice.GetFormattedSellPrice(SellPriceAdjustmentValue),
            LabelStyle.Markets, MarketPrice.SellPriceState, _awaitingDataText);

        BuyLabelFormattedText =
            MarketPriceFormattedText.CreateWithSuperscript(
                MarketPrice.BuyPriceWasNotSet ? null : MarketPrice.GetFormattedBuyPrice(BuyPriceAdjustmentValue),
                LabelStyle.Markets, MarketPrice.BuyPriceState, _awaitingDataText);

        // FormattedDailyChange is still null here, so spread and daily change are always computed.
        // The waiter is not completed, since only OnMarketPriceChanged does that.
        UpdateMarketPrice(MarketPrice);

        InitializeCommands();
    }

    public WatchlistMarket WatchlistMarket { get; }

    [Obsolete("Consider to validate the your logic. Maybe do you could avoid usage of this property?")]
    public IMarket Market => WatchlistMarket.Market;

    public MarketId Id => MarketId;

    public MarketId MarketId => WatchlistMarket.MarketId;

    public string Name { get; }

    /// <summary>
    /// Built anew by the factory on every read rather than cached.
    /// </summary>
    public FormattedText NameFormatted =>
        _formattedTextFactory.CreateMarketNameWithOptionalDisclaimer(Market, LabelStyle.WatchlistCellTitle);

    /// <summary>
    /// Set only from UpdateMarketPrice and its helpers. The guard raises a change only when the
    /// state differs, and SellPriceState follows the same pattern.
    /// </summary>
    public PriceState BuyPriceState
    {
        get => _buyPriceState;
        private set
        {
            if (_buyPriceState == value)
            {
                return;
            }

            _buyPriceState = value;

            RaisePropertyChanged(() => BuyPriceState);
        }
    }

    public PriceState SellPriceState
    {
        get => _sellPriceState;
        private set
        {
            if (_sellPriceState == value)
            {
                return;
            }

            _sellPriceState = value;

            RaisePropertyChanged(() => SellPriceState);
        }
    }

    public string SpreadFormatted
    {
        get => _spreadFormatted;
        private set
        {
            // Ordinal comparison, so only a real text change notifies; null and empty count as
            // different values.
            if (string.Equals(_spreadFormatted, value, StringComparison.Ordinal))
            {
                return;
            }
            _spreadFormatted = value;
            RaisePropertyChanged(() => SpreadFormatted);
        }
    }

    public bool ShowSpread { get; }

    /// <summary>
    /// After construction, replaced only when the sell side has no price; otherwise UpdateSell
    /// updates the same object in place and raises the change.
    /// </summary>
    public MarketPriceFormattedText SellLabelFormattedText { get; private set; }

    public MarketPriceFormattedText BuyLabelFormattedText { get; private set; }

    public bool Subscribed
    {
        get => _subscribed;
        private set
        {
            if (_subscribed == value)
            {
                return;
            }

            _subscribed = value;
            RaisePropertyChanged(() => Subscribed);
        }
    }

    public MarketStatusSummary MarketStatusSummary
    {
        get => _marketStatusSummary;
        private set
        {
            if (_marketStatusSummary == value)
            {
                return;
            }

            _marketStatusSummary = value;

            RaisePropertyChanged(() => MarketStatusSummary);
        }
    }

    public bool ShowChange => Market.MarketType != MarketType.DynamicSpreadSvg;

    public FormattedText FormattedDailyChange
    {
        get => _formattedDailyChange;
        private set
        {
            if (Equals(_formattedDailyChange, value))
            {
                return;
            }

            _formattedDailyChange = value;

            RaisePropertyChanged(() => FormattedDailyChange);
        }
    }

    /// <summary>
    /// Each swipe command is created on first read and cached, then forwards to the holder's
    /// matching command with this row's market id.
    /// </summary>
    public virtual IMvxAsyncCommand BuySwipeMenuCommand => _buySwipeMenuCommand ??
                                                   (_buySwipeMenuCommand = new MvxAsyncCommand(() => _marketCommands.BuySwipeMenuCommand.ExecuteAsync(
                                                        WatchlistMarket.MarketId)));

    public virtual IMvxAsyncCommand BuyFullSwipeCommand => _buyFullSwipeCommand ??
                                                   (_buyFullSwipeCommand = new MvxAsyncCommand(() => _marketCommands.BuyFullSwipeCommand.ExecuteAsync(
                                                       WatchlistMarket.MarketId)));

    public virtual IMvxAsyncCommand SellSwipeMenuCommand => _sellSwipeMenuCommand ??
                                                   (_sellSwipeMenuCommand = new MvxAsyncCommand(() => _marketCommands.SellSwipeMenuCommand.ExecuteAsync(
                                                       WatchlistMarket.MarketId)));

    public virtual IMvxAsyncCommand SellFullSwipeCommand => _sellFullSwipeCommand ??
                                                  (_sellFullSwipeCommand = new MvxAsyncCommand(() => _marketCommands.SellFullSwipeCommand.ExecuteAsync(
                                                      WatchlistMarket.MarketId)));

    public IMvxCommand SwipeStartedCommand
    {
        get => _swipeStartedCommand;
        private set
        {
            if (Equals(_swipeStartedCommand, value))
            {
                return;
            }

            _swipeStartedCommand = value;

            RaisePropertyChanged(() => SwipeStartedCommand);
        }
    }

    /// <summary>
    /// Both execution and the can-execute check go to the holder's command for this market id, so
    /// availability follows the holder's rules.
    /// </summary>
    public IMvxCommand AddToWatchlistSwipeMenuCommand => _addToWatchlistSwipeMenuCommand ?? (_addToWatchlistSwipeMenuCommand =
                                                                 new MvxAsyncCommand(() => _marketCommands.AddToWatchlistSwipeMenuCommand.ExecuteAsync(WatchlistMarket.MarketId),
                                                                    () => _marketCommands.AddToWatchlistSwipeMenuCommand.CanExecute(WatchlistMarket.MarketId)));

    /// <summary>
    /// Returned as-is, so callers supply the IMarket argument themselves when executing.
    /// </summary>
    public IMvxCommand<IMarket> OpenMoreMenuCommand => _marketCommands.OpenMoreMenuCommand;

    /// <summary>
    /// Never set in this class, so it stays null unless a derived type overrides it.
    /// </summary>
    public virtual string AdditionalInfoText { get; }

    /// <summary>
    /// Reads and writes WatchlistMarket.DisplayOrder directly, so reordering this row also changes
    /// that model object for everyone holding it.
    /// </summary>
    public int DisplayOrder
    {
        get => WatchlistMarket.DisplayOrder;
        set
        {
            if (DisplayOrder == value)
            {
                return;
            }

            WatchlistMarket.DisplayOrder = value;

            RaisePropertyChanged(() => DisplayOrder);
        }
    }

    /// <summary>
    /// Latest non-null price, kept so that SetAdjustmentsToPricing can reformat without waiting for
    /// a new update.
    /// </summary>
    protected MarketPrice MarketPrice { get; private set; }

    protected decimal BuyPriceAdjustmentValue
    {
        get => _buyPriceAdjustmentValue;
        private set
        {
            if (_buyPriceAdjustmentValue.Equals(value))
            {
                return;
            }

            _buyPriceAdjustmentValue = value;
            RaisePropertyChanged(nameof(BuyPriceAdjustmentValue));
        }
    }

    protected decimal SellPriceAdjustmentValue
    {
        get => _sellPriceAdjustmentValue;
        private set
        {
            if (_sellPriceAdjustmentValue.Equals(value))
            {
                return;
            }

            _sellPriceAdjustmentValue = value;
            RaisePropertyChanged(nameof(SellPriceAdjustmentValue));
        }
    }

    private decimal _buyPriceAdjustmentValue;
    private decimal _sellPriceAdjustmentValue;

    /// <summary>
    /// Does nothing for a row without a market or one already subscribed, so repeated calls never
    /// stack subscriptions. With a null observable, Subscribed still becomes true but no callback
    /// is attached.
    /// </summary>
    public virtual void Subscribe()
    {
        if (Market is null || Subscribed)
        {
            return;
        }

        _marketPriceSubscription = _marketPriceObservable?.Subscribe(OnMarketPriceChanged);
        Subscribed = true;
    }

    /// <summary>
    /// Disposes the price subscription and cancels any pending waiter, so callers awaiting
    /// WaitForSubscription see a cancellation instead of waiting forever. The source is then nulled
    /// so a later wait starts fresh.
    /// </summary>
    public virtual void Unsubscribe()
    {
        if (Market is null || !Subscribed)
        {
            return;
        }

        _marketPriceSubscription?.Dispose();
        Subscribed = false;

        _waitForSubscriptionTaskCompletionSource?.TrySetCanceled();
        _waitForSubscriptionTaskCompletionSource = null;
    }

    /// <summary>
    /// Returns the current waiter's task, which is already complete if a price arrived since the
    /// waiter was created and pending otherwise. After Unsubscribe a new pending source is made
    /// here.
    /// </summary>
    public Task<bool> WaitForSubscription()
    {
        if (_waitForSubscriptionTaskCompletionSource is null)
        {
            _waitForSubscriptionTaskCompletionSource = new TaskCompletionSource<bool>();;
        }

        return _waitForSubscriptionTaskCompletionSource.Task;
    }

    /// <summary>
    /// offerAdjustment shifts buy prices and bidAdjustment shifts sell prices; setting both before
    /// UpdateMarketPrice makes the label reformat use the new offsets.
    /// </summary>
    protected void SetAdjustmentsToPricing(decimal offerAdjustment, decimal bidAdjustment)
    {
        BuyPriceAdjustmentValue = offerAdjustment;
        SellPriceAdjustmentValue = bidAdjustment;
        UpdateMarketPrice(MarketPrice);
        // The spread is recomputed here as well, because UpdateMarketPrice skips it when neither
        // label text changed. The notification below is raised even if the text stayed the same.
        if (ShowSpread && MarketPrice is not null)
        {
            SpreadFormatted = MarketPrice.CalculateSpread(BuyPriceAdjustmentValue, SellPriceAdjustmentValue).FormattedValue;
        }
        RaisePropertyChanged(() => SpreadFormatted).FireAndForget();
    }

    /// <summary>
    /// Refreshes the display first, then completes the waiter. TrySetResult does nothing on a
    /// completed or cancelled source, so only the first price after creation has an effect.
    /// </summary>
    protected virtual void OnMarketPriceChanged(MarketPrice marketPrice)
    {
        UpdateMarketPrice(marketPrice);

        _waitForSubscriptionTaskCompletionSource?.TrySetResult(true);
    }

    /// <summary>
    /// Null prices are ignored and the previous values stay. Each side either gets the placeholder,
    /// when its price was not set, or is updated in place. Spread and daily change are recalculated
    /// only when needed, and the market status is always copied.
    /// </summary>
    private void UpdateMarketPrice(MarketPrice marketPrice)
    {
        if (marketPrice is null)
        {
            return;
        }

        MarketPrice = marketPrice;
        var shouldUpdateSpread = false;
        var shouldUpdateDailyChange = false;

        // No sell price yet: the label is replaced with one that shows the placeholder text and
        // the current state.
        if (marketPrice.SellPriceWasNotSet)
        {
            SellLabelFormattedText = MarketPriceFormattedText.CreateWithSuperscript(null, LabelStyle.Markets,
                MarketPrice.SellPriceState, _awaitingDataText);
            SellPriceState = MarketPrice.SellPriceState;
        }
        else
        {
            shouldUpdateSpread = UpdateSell(marketPrice);
        }

        // A changed buy label sets shouldUpdateDailyChange, just as a changed sell label sets
        // shouldUpdateSpread, and either flag triggers both recalculations below.
        if (marketPrice.BuyPriceWasNotSet)
        {
            BuyLabelFormattedText = MarketPriceFormattedText.CreateWithSuperscript(null, LabelStyle.Markets,
                MarketPrice.BuyPriceState, _awaitingDataText);
            BuyPriceState = MarketPrice.BuyPriceState;
        }
        else
        {
            shouldUpdateDailyChange = UpdateBuy(marketPrice);
        }

        // This also runs while the spread text is empty or the daily change is missing. With
        // ShowSpread false the spread stays empty, so it runs on every non-null price. With
        // ShowSpread true and both labels unchanged, it is skipped.
        if (shouldUpdateSpread || shouldUpdateDailyChange || string.IsNullOrEmpty(SpreadFormatted) || FormattedDailyChange is null)
        {
            SpreadFormatted = ShowSpread
                ? marketPrice.CalculateSpread(BuyPriceAdjustmentValue, SellPriceAdjustmentValue).FormattedValue
                : string.Empty;
            
            FormattedDailyChange = _dailyChangeCalculator.CalculateDailyChange(marketPrice).FormattedDailyChange;
        }

        MarketStatusSummary = marketPrice.MarketStatusSummary;
    }

    /// <summary>
    /// UpdatePriceAndState changes the existing label in place and reports whether anything
    /// changed. Only then is the state copied and a label change raised, without awaiting it;
    /// UpdateBuy mirrors this for the buy side.
    /// </summary>
    private bool UpdateSell(MarketPrice marketPrice)
    {
        var sellPriceUpdated = SellLabelFormattedText.UpdatePriceAndState(marketPrice.GetFormattedSellPrice(SellPriceAdjustmentValue), marketPrice.SellPriceState);
        if (sellPriceUpdated)
        {
            SellPriceState = marketPrice.SellPriceState;

            RaisePropertyChanged(() => SellLabelFormattedText).FireAndForget();
        }

        return sellPriceUpdated;
    }

    private bool UpdateBuy(MarketPrice marketPrice)
    {
        var buyPriceUpdated = BuyLabelFormattedText.UpdatePriceAndState(marketPrice.GetFormattedBuyPrice(BuyPriceAdjustmentValue), marketPrice.BuyPriceState);
        if (buyPriceUpdated)
        {
            BuyPriceState = marketPrice.BuyPriceState;

            RaisePropertyChanged(() => BuyLabelFormattedText).FireAndForget();
        }

        return buyPriceUpdated;
    }

    private void InitializeCommands()
    {
        // Starting a swipe asks the messenger to dismiss the snackbar identified by this key, with
        // this row as the sender.
        SwipeStartedCommand = new MvxCommand(() => { _messenger.RequestDismissingSnackbar(this, "AlertHasBeenUpdated"); });
    }
}
