/*
 * Presents one market row in a list: live buy and sell prices, spread, daily change and status,
 * plus buy, sell and watchlist actions. The constructor builds both price labels from the first
 * MarketPrice and then runs UpdateMarketPrice. OnMarketPriceChanged sends each later price through
 * that same method. UpdateSell and UpdateBuy report whether a label changed, and that result
 * decides whether spread and daily change are recalculated. Action commands are created on first
 * use and forward Market.Id to the shared commands holder. A TaskCompletionSource lets callers
 * await the first price handled after construction, and Unsubscribe cancels it.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums.UILibrary.States.Common;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.Markets.Contracts.Calculators;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.Models;

namespace SOLRIRO.Markets.Contracts.PresentationObjects;

public partial class MarketPO : POBase, IMarketPO
{
    private readonly IMvxMessenger _messenger;
    private readonly IFormattedTextFactory _formattedTextFactory;
    private readonly IMarketPOCommandsHolder _marketCommands;
    private readonly IDailyChangeCalculator _dailyChangeCalculator;
    private readonly IObservable<MarketPrice> _marketPriceObservable;
    /// <summary>
    /// Completed with true by the first price handled in OnMarketPriceChanged. Unsubscribe cancels
    /// and clears it, and WaitForSubscription recreates it when it is needed again.
    /// </summary>
    private TaskCompletionSource<bool>? _waitForSubscriptionTaskCompletionSource;

    private IMvxCommand? _addToWatchlistSwipeMenuCommand;
    private IMvxAsyncCommand? _buyButtonCommand;
    private IMvxAsyncCommand? _buySwipeMenuCommand;
    private IMvxAsyncCommand? _buyFullSwipeCommand;
    private IMvxAsyncCommand? _sellButtonCommand;
    private IMvxAsyncCommand? _sellSwipeMenuCommand;
    private IMvxAsyncCommand? _sellFullSwipeCommand;

    private IDisposable? _marketPriceSubscription;
    /// <summary>
    /// Localized placeholder shown in a price label while that side's price has not been set; it is
    /// read once in the constructor.
    /// </summary>
    private readonly string _awaitingDataText;

    private PriceState _buyPriceState;
    private PriceState _sellPriceState;
    private string? _spreadFormatted;
    private MarketStatusSummary _marketStatusSummary;
    private FormattedText? _formattedDailyChange;
    private IMvxCommand? _swipeStartedCommand;
    private bool _isOnWatchlist;

    public MarketPO(
        IMarket market,
        IMvxMessenger messenger,
        IFormattedTextFactory formattedTextFactory,
        IMarketPOCommandsHolder marketCommands,
        IDailyChangeCalculator dailyChangeCalculator,
        IObservable<MarketPrice> marketPriceObservable,
        MarketPrice marketPrice,
        bool showSpread = true)
    {
        Market = market;
        _messenger = messenger;
        _formattedTextFactory = formattedTextFactory;
        _marketCommands = marketCommands;
        _dailyChangeCalculator = dailyChangeCalculator;
        _marketPriceObservable = marketPriceObservable;
        Id = market.Id;
        Name = market.Name;
        ShowSpread = showSpread;
        // The daily change is hidden for equities and shown for every other market type.
        ShowChange = market.MarketType != MarketType.Equities;
        _awaitingDataText = LocalizationProvider["NoPriceText"];

        // Initial labels use PriceState.NotApplicable and show the placeholder when a side has no
        // price; UpdateMarketPrice below then applies the incoming states.
        SellLabelFormattedText = MarketPriceFormattedText.CreateWithSuperscript(
            marketPrice.SellPriceWasNotSet ? null : marketPrice.GetFormattedSellPrice(),
            LabelStyle.PriceMarketsListItem,
            PriceState.NotApplicable,
            _awaitingDataText);


        BuyLabelFormattedText = MarketPriceFormattedText.CreateWithSuperscript(
            marketPrice.BuyPriceWasNotSet ? null : marketPrice.GetFormattedBuyPrice(),
            LabelStyle.PriceMarketsListItem,
            PriceState.NotApplicable,
            _awaitingDataText);

        // SpreadFormatted and FormattedDailyChange are still unset here, so this first call always
        // computes both.
        UpdateMarketPrice(marketPrice);
        // Created after the first update, so the constructor price does not complete the wait;
        // only a price passed to OnMarketPriceChanged does.
        _waitForSubscriptionTaskCompletionSource = new TaskCompletionSource<bool>();
        InitializeCommands();
    }

    public MarketId Id { get; }

    public string Name { get; }

    public FormattedText NameFormatted => _formattedTextFactory.CreateMarketNameWithOptionalDisclaimer(Market, LabelStyle.NonCountryNameMarketsListItem);

    /// <summary>
    /// This setter and the other state setters raise PropertyChanged only when the value differs,
    /// so an identical price causes no binding update.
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

    public string? SpreadFormatted
    {
        get => _spreadFormatted;
        private set
        {
            if (string.Equals(_spreadFormatted, value, StringComparison.Ordinal))
            {
                return;
            }

            _spreadFormatted = value;
            RaisePropertyChanged(() => SpreadFormatted);
        }
    }

    public bool ShowSpread { get; }

    public MarketPriceFormattedText SellLabelFormattedText { get; private set; }

    public MarketPriceFormattedText BuyLabelFormattedText { get; private set; }

    public bool Subscribed { get; private set; }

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

    public bool ShowChange { get; }

    public bool IsOnWatchlist
    {
        get => _isOnWatchlist;
        set
        {
            if (_isOnWatchlist == value)
            {
                return;
            }

            _isOnWatchlist = value;
            RaisePropertyChanged(() => IsOnWatchlist);
        }
    }

    public FormattedText? FormattedDailyChange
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
    /// Each action command is built once on first access and cached; it passes this row's Market.Id
    /// to the matching command in the shared holder.
    /// </summary>
    public IMvxAsyncCommand BuyButtonCommand => _buyButtonCommand ??= new MvxAsyncCommand(() => _marketCommands.BuyButtonCommand.ExecuteAsync(Market.Id));

    public IMvxAsyncCommand BuySwipeMenuCommand => _buySwipeMenuCommand ??= new MvxAsyncCommand(() => _marketCommands.BuySwipeMenuCommand.ExecuteAsync(Market.Id));

    public IMvxAsyncCommand BuyFullSwipeCommand => _buyFullSwipeCommand ??= new MvxAsyncCommand(() => _marketCommands.BuyFullSwipeCommand.ExecuteAsync(Market.Id));

    public IMvxAsyncCommand SellButtonCommand => _sellButtonCommand ??= new MvxAsyncCommand(() => _marketCommands.SellButtonCommand.ExecuteAsync(Market.Id));

    public IMvxAsyncCommand SellSwipeMenuCommand => _sellSwipeMenuCommand ??= new MvxAsyncCommand(() => _marketCommands.SellSwipeMenuCommand.ExecuteAsync(Market.Id));

    public IMvxAsyncCommand SellFullSwipeCommand => _sellFullSwipeCommand ??= new MvxAsyncCommand(() => _marketCommands.SellFullSwipeCommand.ExecuteAsync(Market.Id));

    public IMvxCommand? SwipeStartedCommand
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
    /// CanExecute is also delegated to the holder's command for this market id, so the holder
    /// decides availability for each market.
    /// </summary>
    public IMvxCommand AddToWatchlistSwipeMenuCommand => _addToWatchlistSwipeMenuCommand ??= new MvxAsyncCommand(
        () => _marketCommands.AddToWatchlistSwipeMenuCommand.ExecuteAsync(Market.Id),
        () => _marketCommands.AddToWatchlistSwipeMenuCommand.CanExecute(Market.Id));

    /// <summary>
    /// Returned as is, not wrapped, so the view supplies the market argument itself.
    /// </summary>
    public IMvxCommand<IMarket?> OpenMoreMenuCommand => _marketCommands.OpenMoreMenuCommand;

    public IMarket Market { get; }

    public void Subscribe()
    {
        if (Market is null || Subscribed)
        {
            return;
        }

        Subscribed = true;
        _marketPriceSubscription = _marketPriceObservable.Subscribe(OnMarketPriceChanged);
    }

    public void Unsubscribe()
    {
        // Does nothing unless Subscribed is true, so a second call disposes nothing.
        if (Market is null || !Subscribed)
        {
            return;
        }

        _marketPriceSubscription?.Dispose();
        Subscribed = false;
        // Anyone awaiting WaitForSubscription sees a cancelled task; clearing the field lets the
        // next WaitForSubscription call start a fresh one.
        _waitForSubscriptionTaskCompletionSource?.TrySetCanceled();
        _waitForSubscriptionTaskCompletionSource = null;
    }

    public Task<bool> WaitForSubscription()
    {
        // Recreates the source only after Unsubscribe cleared it; otherwise all callers share one
        // task, and it stays completed once a price has arrived.
        _waitForSubscriptionTaskCompletionSource ??= new TaskCompletionSource<bool>();

        return _waitForSubscriptionTaskCompletionSource.Task;
    }

    private void OnMarketPriceChanged(MarketPrice marketPrice)
    {
        UpdateMarketPrice(marketPrice);
        // TrySetResult means later prices leave the already completed task unchanged.
        _waitForSubscriptionTaskCompletionSource?.TrySetResult(true);
    }

    private void UpdateMarketPrice(MarketPrice? marketPrice)
    {
        // A null price leaves every displayed value untouched.
        if (marketPrice is null)
        {
            return;
        }

        var sellChanged = false;
        // An unset sell price replaces the label with a placeholder that carries the incoming
        // state, and counts as no change for the recalculation check below.
        if (marketPrice.SellPriceWasNotSet)
        {
            SellLabelFormattedText = MarketPriceFormattedText.CreateWithSuperscript(null, LabelStyle.PriceMarketsListItem, marketPrice.SellPriceState, _awaitingDataText);
            SellPriceState = marketPrice.SellPriceState;
        }
        else
        {
            sellChanged = UpdateSell(marketPrice);
        }

        var buyChanged = false;
        if (marketPrice.BuyPriceWasNotSet)
        {
            BuyLabelFormattedText = MarketPriceFormattedText.CreateWithSuperscript(null, LabelStyle.PriceMarketsListItem, marketPrice.BuyPriceState, _awaitingDataText);
            BuyPriceState = marketPrice.BuyPriceState;
        }
        else
        {
            buyChanged = UpdateBuy(marketPrice);
        }

        // Spread and daily change are recalculated only when a label changed or one of them is
        // still empty. With ShowSpread false the spread is always set to empty, so both are
        // recomputed on every price.
        if (sellChanged || buyChanged || string.IsNullOrEmpty(SpreadFormatted) || FormattedDailyChange is null)
        {
            SpreadFormatted = ShowSpread ? marketPrice.CalculateSpread().FormattedValue : string.Empty;
            FormattedDailyChange = _dailyChangeCalculator.CalculateDailyChange(marketPrice).FormattedDailyChange;
        }

        // Status is applied on every price, whether or not the prices changed; the setter filters
        // duplicates.
        MarketStatusSummary = marketPrice.MarketStatusSummary;
    }

    private bool UpdateSell(MarketPrice marketPrice)
    {
        // UpdatePriceAndState reports whether the existing label changed. The label reference
        // stays the same, so PropertyChanged for it is raised explicitly, and SellPriceState
        // follows only on a change.
        var sellUpdated = SellLabelFormattedText.UpdatePriceAndState(marketPrice.GetFormattedSellPrice(), marketPrice.SellPriceState);

        if (sellUpdated)
        {
            SellPriceState = marketPrice.SellPriceState;
            RaisePropertyChanged(() => SellLabelFormattedText);
        }

        return sellUpdated;
    }

    private bool UpdateBuy(MarketPrice marketPrice)
    {
        // Same steps as UpdateSell, for the buy side.
        var buyChanged = BuyLabelFormattedText.UpdatePriceAndState(marketPrice.GetFormattedBuyPrice(), marketPrice.BuyPriceState);
        if (buyChanged)
        {
            BuyPriceState = marketPrice.BuyPriceState;
            RaisePropertyChanged(() => BuyLabelFormattedText);
        }

        return buyChanged;
    }

    private void InitializeCommands()
    {
        // Starting a swipe sends a request through the messenger, with this row as sender, to
        // dismiss the snackbar.
        SwipeStartedCommand = new MvxCommand(() => _messenger.RequestDismissingSnackbar(this, "AlertHasBeenUpdated"));
    }
}
