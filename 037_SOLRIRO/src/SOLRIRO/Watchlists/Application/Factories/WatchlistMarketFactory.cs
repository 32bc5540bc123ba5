/*
 * Creates a WatchlistMarket that pairs a domain market with its display order, delegating entirely
 * to the constructor.
 */
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Watchlists.Application.Factories.Interfaces;
using SOLRIRO.Watchlists.Application.Models;

namespace SOLRIRO.Watchlists.Application.Factories;

public class WatchlistMarketFactory : IWatchlistMarketFactory
{
    public WatchlistMarket Create(IMarket market, int displayOrder)
        => new WatchlistMarket(market, displayOrder);
}
