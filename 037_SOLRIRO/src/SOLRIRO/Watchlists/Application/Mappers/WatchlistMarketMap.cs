/*
 * Registers on the watchlist market factory a method that builds a WatchlistMarketPO from the
 * watchlist market alone, with no services attached. WatchlistMarketPOMap and
 * QuickTradeMarketPOMap register on the same factory interface with richer constructors.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using SOLRIRO.Watchlists.Application.Factories.Interfaces;

namespace SOLRIRO.Watchlists.Application.Mappers;

public class WatchlistMarketMap : IMap
{
    private readonly IWatchlistMarketFactory _watchlistMarketFactory;
    private readonly IMarketFactory _marketFactory;

    public WatchlistMarketMap(IWatchlistMarketFactory watchlistMarketFactory, IMarketFactory marketFactory)
    {
        _watchlistMarketFactory = watchlistMarketFactory;
        _marketFactory = marketFactory;
    }

    public void Register()
    {
        _watchlistMarketFactory.RegisterFactoryMethod(watchlistMarket => new WatchlistMarketPO(watchlistMarket));
    }
}
