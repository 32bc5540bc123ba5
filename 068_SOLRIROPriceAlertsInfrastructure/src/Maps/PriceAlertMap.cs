using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Exceptions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using Mapster;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Infrastructure.Models;

namespace SOLRIRO.PriceAlerts.Infrastructure.Maps
{
    public class PriceAlertMap : IMap
    {
        private readonly IUserRepository _userRepository;
        private readonly IPriceAlertFactory _priceAlertFactory;
        private readonly IMapper _mapper;

        public PriceAlertMap(IUserRepository userRepository, IPriceAlertFactory priceAlertFactory, IMapper mapper)
        {
            _userRepository = userRepository;
            _priceAlertFactory = priceAlertFactory;
            _mapper = mapper;
        }

        private int GetClientId()
        {
            if (_userRepository.TryGetUser(out var user))
            {
                return user.CurrentClientAccountId;
            }

            throw new CiUserNotSetException("Couldn't retrieve user information.");
        }
    }
}
