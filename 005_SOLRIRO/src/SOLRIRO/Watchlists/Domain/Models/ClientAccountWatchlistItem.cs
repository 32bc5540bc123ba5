/*
 * One row that ties a market to a watchlist at a given position. Each value is write-only and is
 * set after the empty constructor runs. Nothing checks that the watchlist id matches the
 * ClientAccountWatchlist that holds the row.
 */
using System.Runtime.CompilerServices;

namespace SOLRIRO.Watchlists.Domain.Models
{
    public class ClientAccountWatchlistItem
    {
        private int watchlistId;
        private int marketId;
        private int displayOrder;

        public int WatchlistId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.watchlistId = value;
        }

        public int MarketId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.marketId = value;
        }

        public int DisplayOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.displayOrder = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientAccountWatchlistItem()
        {
        }
    }
}
