/*
 * Sets a market's DisplayOrder to one past the watchlist's highest (orders 2 and 5 give 6), or to
 * 0 for an empty watchlist, where Max would throw.
 */
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;

using System.Linq;
namespace SOLRIRO.Watchlists.Application.Extensions;

public static class IWatchlistMarketPOExtensions
{
    public static void ChangeDisplayOrderToHighestOne(this IWatchlistMarketPO watchlistMarket, IWatchlistPO watchlist)
    {
        watchlistMarket.DisplayOrder = watchlist.Markets.Any() ? watchlist.Markets.Max(m => m.DisplayOrder) + 1 : 0;
    }
}
