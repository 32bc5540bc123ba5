using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using MapsterMapper;

namespace SOLRIRO.Markets.Infrastructure.Maps;

public class MarketMap : IMap
{
    private readonly IMarketFactory _marketFactory;
    private readonly IMapper _mapper;

    public MarketMap(IMarketFactory marketFactory,
        IMapper mapper)
    {
        _marketFactory = marketFactory;
        _mapper = mapper;
    }
}
