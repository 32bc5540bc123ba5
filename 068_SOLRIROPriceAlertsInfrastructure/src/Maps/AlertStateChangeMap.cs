using FenvaRex.Domain.Adapter.Maps.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO;
using SOLRIRO.PriceAlerts.Application.Models;

namespace SOLRIRO.PriceAlerts.Infrastructure.Maps
{
    public class AlertStateChangeMap : IMap
    {
        private readonly IMapper _mapper;

        public AlertStateChangeMap(IMapper mapper)
        {
            _mapper = mapper;
        }
    }
}
