/*
 * Registers Mapster rules that turn a sequence of either API market DTO into a markets aggregate.
 * Each method maps the whole sequence to a list of domain markets through the injected mapper,
 * which applies the per-market rules from MarketMap, then hands the list to the aggregate factory.
 * The two paths differ only in source element type, so each relies on the per-item rule for its
 * own element type.
 */
using Mapster;
using MapsterMapper;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;

namespace SOLRIRO.Markets.Infrastructure.Maps;

public class MarketsAggregateMap : IMap
{
    private readonly IMarketsAggregateFactory _marketsFactory;
    private readonly IMapper _mapper;

    public MarketsAggregateMap(IMarketsAggregateFactory marketsFactory,
        IMapper mapper)
    {
        _marketsFactory = marketsFactory;
        _mapper = mapper;
    }

    public void Register()
    {
        TypeAdapterConfig<IEnumerable<ApiMarketInformationDTO>, IMarketsAggregate>
            .NewConfig()
            .MapWith(src => MapApiMarketInformationToMarkets(src));

        TypeAdapterConfig<IEnumerable<ApiMarketDTO>, IMarketsAggregate>
            .NewConfig()
            .MapWith(src => MapApiMarketToMarkets(src));
    }
    private IMarketsAggregate MapApiMarketToMarkets(IEnumerable<ApiMarketDTO> src)
    {
        var markets = _mapper.Map<IList<IMarket>>(src);

        return _marketsFactory.Create(markets);
    }

    private IMarketsAggregate MapApiMarketInformationToMarkets(IEnumerable<ApiMarketInformationDTO> src)
    {
        var markets = _mapper.Map<IList<IMarket>>(src);

        return _marketsFactory.Create(markets);
    }
}
