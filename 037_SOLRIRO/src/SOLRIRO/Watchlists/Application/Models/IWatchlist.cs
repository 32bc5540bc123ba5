/*
 * Watchlist model with a fixed id, a settable name and order, and a read-only market list. Markets
 * change through Try add and remove methods that return success, or are reordered by a
 * market-id-to-order map.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace SOLRIRO.Watchlists.Application.Models
{
    public interface IWatchlist
    {
        public int Id { get; }
        public string Name { get; set; }
        public int DisplayOrder { get; set; }
        public IReadOnlyList<WatchlistMarket> Markets { get; }
        bool HasMarket(MarketId marketId);
        bool TryAddMarket(IMarket market);
        bool TryRemoveMarket(MarketId marketId);

        void ReorderMarkets(Dictionary<MarketId, int> marketsIdsAndDisplayOrders);
    }
}
