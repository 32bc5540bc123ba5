/*
 * Wraps a market with its display order into a watchlist market entry.
 */
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Watchlists.Application.Models;

namespace SOLRIRO.Watchlists.Application.Factories.Interfaces
{
    public interface IWatchlistMarketFactory
    {
        WatchlistMarket Create(IMarket market, int displayOrder);
    }
}
