using FenvaRex.Domain.Adapter.Maps.Interfaces;
using MapsterMapper;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;

namespace SOLRIRO.PriceAlerts.Infrastructure.Maps
{
    public class PriceAlertsAggregateMap : IMap
    {
        private readonly IPriceAlertAggregateFactory _priceAlertAggregateFactory;
        private readonly IMapper _mapper;

        public PriceAlertsAggregateMap(IPriceAlertAggregateFactory priceAlertAggregateFactory, IMapper mapper)
        {
            _priceAlertAggregateFactory = priceAlertAggregateFactory;
            _mapper = mapper;
        }
    }
}
