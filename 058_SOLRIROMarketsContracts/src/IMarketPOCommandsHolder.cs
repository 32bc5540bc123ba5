/*
 * Commands that a market item binds to: add to watchlist, the more menu, and buy and sell. Buy and
 * sell are each reachable from a button, a swipe menu and a full swipe. Every command takes a
 * MarketId except the more menu, which takes the whole IMarket.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using MvvmCross.Commands;

namespace SOLRIRO.Markets.Contracts;

public interface IMarketPOCommandsHolder
{
    IMvxAsyncCommand<MarketId> AddToWatchlistSwipeMenuCommand { get; }

    IMvxAsyncCommand<MarketId> AddToWatchlistCommand { get; }

    IMvxAsyncCommand<IMarket> OpenMoreMenuCommand { get; }

    IMvxAsyncCommand<MarketId> BuyButtonCommand { get; }

    IMvxAsyncCommand<MarketId> BuySwipeMenuCommand { get; }

    IMvxAsyncCommand<MarketId> BuyFullSwipeCommand { get; }

    IMvxAsyncCommand<MarketId> SellButtonCommand { get; }

    IMvxAsyncCommand<MarketId> SellSwipeMenuCommand { get; }

    IMvxAsyncCommand<MarketId> SellFullSwipeCommand { get; }
}
