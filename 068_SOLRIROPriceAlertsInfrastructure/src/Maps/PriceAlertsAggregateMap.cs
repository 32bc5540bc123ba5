/*
 * Maps a list of alert-market pairs to an IPriceAlertsAggregate. Each pair becomes an IPriceAlert
 * through the PriceAlertMap setting, and the resulting list goes to the aggregate factory.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using Mapster;
using MapsterMapper;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Infrastructure.Models;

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

        public void Register()
        {
            // No pair is filtered here; an empty source list reaches the factory as an empty alert
            // list.
            TypeAdapterConfig<List<PriceAlertsWithMarkets>, IPriceAlertsAggregate>.NewConfig()
                .MapWith(src => _priceAlertAggregateFactory.Create(_mapper.Map<IList<IPriceAlert>>(src)));
        }
    }
}
