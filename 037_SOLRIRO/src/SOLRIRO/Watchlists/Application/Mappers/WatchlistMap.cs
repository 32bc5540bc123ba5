/*
 * Registers on the watchlist factory a method that builds a WatchlistPO from each item it
 * receives, passing that item as the only constructor argument.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using SOLRIRO.Watchlists.Application.Factories.Interfaces;

namespace SOLRIRO.Watchlists.Application.Mappers;

public class WatchlistMap : IMap
{
    private readonly IWatchlistFactory _watchlistFactory;

    public WatchlistMap(IWatchlistFactory watchlistFactory)
    {
        _watchlistFactory = watchlistFactory;
    }

    public void Register()
    {
        _watchlistFactory.RegisterFactoryMethod(_ => new WatchlistPO(_));
    }
}
