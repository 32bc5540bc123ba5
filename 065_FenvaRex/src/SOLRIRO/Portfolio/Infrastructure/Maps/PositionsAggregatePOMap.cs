/*
 * Mapster registration that builds each IPositionsAggregatePO from an IPositionsAggregate. It
 * passes the mapper and the market price and PnL observers into the presentation object.
 */
using System;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.PresentationObjects.Positions;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using Mapster;
using MapsterMapper;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Portfolio.Contracts.Observers;

namespace SOLRIRO.Portfolio.Infrastructure.Maps;

public class PositionsAggregatePOMap : IMap
{
    // Taken when a row is made: the maps are registered at start, before the session's services can be built.
    private readonly Func<IMapper> _mapper;
    private readonly Func<IMarketPriceObserver> _marketPriceObserver;
    private readonly Func<IPnLObserver> _pnLObserver;

    public PositionsAggregatePOMap(Func<IMapper> mapper, Func<IMarketPriceObserver> marketPriceObserver, Func<IPnLObserver> pnLObserver)
    {
        _mapper = mapper;
        _marketPriceObserver = marketPriceObserver;
        _pnLObserver = pnLObserver;
    }

    /// <summary>
    /// This sets the global TypeAdapterConfig. Each mapping then calls all three factories afresh,
    /// so every new presentation object gets the instances they return at that moment.
    /// </summary>
    public void Register()
    {
        TypeAdapterConfig<IPositionsAggregate, IPositionsAggregatePO>
            .NewConfig()
            .MapWith(src => new PositionsAggregatePO(src, _mapper(), _marketPriceObserver(), _pnLObserver()));
    }
}
