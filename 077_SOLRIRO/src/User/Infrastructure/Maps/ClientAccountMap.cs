using FenvaRex.Domain.Adapter.Maps.Interfaces;
using MapsterMapper;

namespace SOLRIRO.User.Infrastructure.Maps
{
    public class ClientAccountMap : IMap
    {
        private readonly IMapper _mapper;

        public ClientAccountMap(IMapper mapper)
        {
            _mapper = mapper;
        }
    }
}
