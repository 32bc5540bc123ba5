/*
 * Named watchlist that owns its own market list, with add, remove and reorder operations that
 * match markets by Market.Id.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace SOLRIRO.Watchlists.Application.Models;

public class Watchlist : IWatchlist
{
    private readonly List<WatchlistMarket> _watchlistMarkets;

    public Watchlist(int id, string name, int displayOrder, IList<WatchlistMarket> markets)
    {
        Id = id;
        Name = name;
        DisplayOrder = displayOrder;

        // Copies the list, not the WatchlistMarket objects, so later changes to the caller's list
        // do not affect this one.
        _watchlistMarkets = markets.ToList();
    }

    public int Id { get; }

    public string Name { get; set; }

    public int DisplayOrder { get; set; }

    /// <summary>
    /// Read-only view of the live list, so later adds and removes show through to readers.
    /// </summary>
    public IReadOnlyList<WatchlistMarket> Markets => _watchlistMarkets.AsReadOnly();

    public bool HasMarket(MarketId marketId)
    {
        return Markets.FirstOrDefault(m => m.Market.Id == marketId) != null;
    }

    public bool TryAddMarket(IMarket market)
    {
        if (market is null)
        {
            return false;
        }

        var alreadyContainsMarket = _watchlistMarkets.Any(m => m.Market.Id == market.Id);
        if (alreadyContainsMarket)
        {
            return false;
        }

        // The next order is one past the highest in use: orders 0, 3, 1 give 4, and an empty list
        // gives -1 + 1 = 0.
        var nextDisplayOrder = _watchlistMarkets.Select(m => m.DisplayOrder).DefaultIfEmpty(-1).Max() + 1;

        var marketToWatchlist = new WatchlistMarket(market, nextDisplayOrder);
        _watchlistMarkets.Add(marketToWatchlist);

        return true;
    }

    public bool TryRemoveMarket(MarketId marketId)
    {
        var market = _watchlistMarkets.FirstOrDefault(market => market.Market.Id == marketId);
        if (market == null)
        {
            return false;
        }

        return _watchlistMarkets.Remove(market);
    }

    /// <summary>
    /// Only changes DisplayOrder values: markets missing from the dictionary keep theirs, extra
    /// keys are ignored and the list itself is not re-sorted.
    /// </summary>
    public void ReorderMarkets(Dictionary<MarketId, int> marketsIdsAndDisplayOrders)
    {
        foreach (var marketPo in _watchlistMarkets)
        {
            if (marketsIdsAndDisplayOrders.TryGetValue(marketPo.Market.Id, out var displayOrder))
            {
                marketPo.DisplayOrder = displayOrder;
            }
        }
    }
}
