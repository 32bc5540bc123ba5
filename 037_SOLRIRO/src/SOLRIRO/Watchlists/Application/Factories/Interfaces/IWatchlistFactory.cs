/*
 * Creates a watchlist model from its id, name, display order and list of watchlist markets.
 */
using FenvaRex.Domain.Models.Interfaces;
using System.Collections.Generic;
using SOLRIRO.Watchlists.Application.Models;

namespace SOLRIRO.Watchlists.Application.Factories.Interfaces
{
    public interface IWatchlistFactory
    {
        IWatchlist Create(int id, string name, int displayOrder, IList<WatchlistMarket> markets);
    }
}
