/*
 * Moves a watchlist market to the end of a watchlist's display order.
 */
using System.Linq;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Market;

namespace FenvaRex.Mobile.Core.Extensions.Models
{
    public static class IWatchlistMarketPOExtensions
    {
        public static void ChangeDisplayOrderToHighestOne(this IWatchlistMarketPO watchlistMarket, IWatchlistPO watchlist)
        {
            // Existing orders 1, 3 and 5 give 6; Max throws on an empty Markets collection.
            watchlistMarket.DisplayOrder = watchlist.Markets.Max(market => market.DisplayOrder) + 1;
        }
    }
}
