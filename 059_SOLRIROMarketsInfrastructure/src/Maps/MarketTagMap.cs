/*
 * Registers Mapster rules that turn API tag DTOs into domain tags through the injected tag
 * factory, and domain tags into presentation tags. Plain tags are created with no children.
 * Primary tags first map their Children list through the injected mapper, so each child goes
 * through its own registered rule. The presentation object is also given the mapper.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using Mapster;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO;
using SOLRIRO.Markets.Application.PresentationObjects;
using SOLRIRO.Markets.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.Markets.Infrastructure.Maps;

public class MarketTagMap : IMap
{
    private readonly IMarketTagFactory _marketTagFactory;
    private readonly IMapper _mapper;

    public MarketTagMap(IMarketTagFactory marketTagFactory, IMapper mapper)
    {
        _marketTagFactory = marketTagFactory;
        _mapper = mapper;
    }

    public void Register()
    {
        TypeAdapterConfig<ApiMarketTagDTO, IMarketTag>.NewConfig()
            .MapWith(src => _marketTagFactory.Create(src.MarketTagId, src.Name, src.Weighting, null));
        TypeAdapterConfig<ApiPrimaryMarketTagDTO, IMarketTag>.NewConfig()
            .MapWith(src => _marketTagFactory.Create(src.MarketTagId, src.Name, src.Weighting, _mapper.Map<IList<IMarketTag>>(src.Children)));
        // The browse screens' tag tiles (visible unless a rule hides them) with their children.
        TypeAdapterConfig<IMarketTag, IMarketTagPO>.NewConfig()
            .MapWith(src => new MarketTagPO(src, _mapper));
    }
}
