/*
 * Registers a Mapster rule that turns an API knockout DTO into a domain knockout built by the
 * injected factory. Register installs the rule in the global TypeAdapterConfig, and the rule's
 * lambda captures this instance, so its factory and mapper serve every later map of that pair.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using Mapster;

namespace SOLRIRO.Markets.Infrastructure.Maps;

public class MarketKnockoutMap : IMap
{
    private readonly IMarketKnockoutFactory _marketKnockoutFactory;
    private readonly IMapper _mapper;

    public MarketKnockoutMap(IMarketKnockoutFactory marketKnockoutFactory,
        IMapper mapper)
    {
        _marketKnockoutFactory = marketKnockoutFactory;
        _mapper = mapper;
    }

    public void Register()
    {
        TypeAdapterConfig<ApiMarketKnockoutDTO, IMarketKnockout>.NewConfig()
            .MapWith(src => MapFromApiMarketKnockoutDTO(src));
    }

    private IMarketKnockout MapFromApiMarketKnockoutDTO(ApiMarketKnockoutDTO src)
    {
        // Both unit fields go through the injected mapper rather than a cast, and the paired
        // market's raw value is wrapped in a MarketId; the arguments must stay in the factory's
        // parameter order.
        return _marketKnockoutFactory.Create(
        src.BullBear,
            src.KnockoutIncrement,
            _mapper.Map<global::FenvaRex.Domain.Enums.KnockoutDistanceUnits>(src.KnockoutIncrementUnits),
            src.KnockoutLevels,
            src.KnockoutMinDistance,
            _mapper.Map<global::FenvaRex.Domain.Enums.KnockoutDistanceUnits>(src.KnockoutMinDistanceUnits),
            new MarketId(src.PairedMarket));
    }
}
