/*
 * Creates Watchlist models from an id, name, display order and market list, passing each value
 * straight to the Watchlist constructor.
 */
using SOLRIRO.Watchlists.Application.Factories.Interfaces;
using System.Collections.Generic;
using SOLRIRO.Watchlists.Application.Models;

namespace SOLRIRO.Watchlists.Application.Factories;

public class WatchlistFactory : IWatchlistFactory
{
    public IWatchlist Create(int id, string name, int displayOrder, IList<WatchlistMarket> markets)
        => new Watchlist(id, name, displayOrder, markets);
}
