/*
 * Registers on the watchlist factory a method that builds a WatchlistPO from each item plus the
 * Mapster mapper injected here. Every created object therefore receives the same mapper instance.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using SOLRIRO.Watchlists.Application.Factories.Interfaces;
using MapsterMapper;
using SOLRIRO.Watchlists.Application.PresentationObjects;

namespace SOLRIRO.Watchlists.Application.Mappers;

public class WatchlistPOMap : IMap
{
    private readonly IWatchlistFactory _watchlistFactory;
    private readonly IMapper _mapper;

    public WatchlistPOMap(IWatchlistFactory watchlistFactory, IMapper mapper)
    {
        _watchlistFactory = watchlistFactory;
        _mapper = mapper;
    }

    public void Register()
    {
        _watchlistFactory.RegisterFactoryMethod(_ => new WatchlistPO(_, _mapper));
    }
}
