/*
 * Bindable presentation object for one market row. It carries buy and sell price labels and price
 * states, the spread, the daily change, the name and the watchlist flag. Each side has async
 * commands for its button, its swipe menu and a full swipe. It also takes in the status, market
 * and subscriber contracts, so one object feeds a whole row.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Enums.UILibrary.States.Common;
using MvvmCross.Commands;
using SOLRIRO.Markets.Contracts.Models;

namespace SOLRIRO.Markets.Contracts.PresentationObjects;

public interface IMarketPO : IPOBase, IBindableBase, ITextSourceHolder, ISubscriber, IMarketHolder, IMarketStatusHolder
{
    MarketPriceFormattedText SellLabelFormattedText { get; }
    MarketPriceFormattedText BuyLabelFormattedText { get; }

    /// <summary>
    /// Shows whether the price subscription is active; WaitForSubscription lets callers await it
    /// and get a bool result.
    /// </summary>
    bool Subscribed { get; }

    IMvxAsyncCommand BuyButtonCommand { get; }
    IMvxAsyncCommand BuySwipeMenuCommand { get; }
    IMvxAsyncCommand BuyFullSwipeCommand { get; }
    IMvxAsyncCommand SellButtonCommand { get; }
    IMvxAsyncCommand SellSwipeMenuCommand { get; }
    IMvxAsyncCommand SellFullSwipeCommand { get; }
    IMvxCommand SwipeStartedCommand { get; }
    MarketId Id { get; }
    bool ShowChange { get; }
    string SpreadFormatted { get; }
    bool ShowSpread { get; }
    FormattedText FormattedDailyChange { get; }
    IMvxCommand AddToWatchlistSwipeMenuCommand { get; }
    IMvxCommand<IMarket> OpenMoreMenuCommand { get; }
    PriceState BuyPriceState { get; }
    PriceState SellPriceState { get; }
    FormattedText NameFormatted { get; }
    string Name { get; }
    /// <summary>
    /// The only settable member, so watchlist state can be changed from outside the object.
    /// </summary>
    bool IsOnWatchlist { get; set; }

    Task<bool> WaitForSubscription();
}
