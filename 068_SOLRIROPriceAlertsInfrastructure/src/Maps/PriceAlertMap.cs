/*
 * Registers two Mapster conversions for price alerts. An endpoint alert paired with its market
 * becomes an IPriceAlert: the alert is first mapped to AlertStateChange, then that and the market
 * go to the price-alert factory. Going the other way, an IPriceAlert becomes a SaveAlertRequestDTO
 * stamped with the signed-in user's client account id.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Exceptions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using Mapster;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums;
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

        public void Register()
        {
            // The inner map uses whatever AlertDTO to AlertStateChange setting is registered, such
            // as the one in AlertStateChangeMap.
            TypeAdapterConfig<PriceAlertsWithMarkets, IPriceAlert>.NewConfig()
                .MapWith(src => _priceAlertFactory.Create(_mapper.Map<AlertStateChange>(src.Alert), src.Market));

            // Enums are cast by number, and a null NotificationMethod is sent as 0. The client id
            // is looked up on every mapping, so it reflects the user at save time.
            TypeAdapterConfig<IPriceAlert, SaveAlertRequestDTO>.NewConfig()
                .MapWith(src => new SaveAlertRequestDTO
                {
                    ClientAccountId = GetClientId(),
                    AlertId = src.AlertId,
                    MarketId = (int)src.Market.Id,
                    Criterion = (AlertCriterion)src.Criterion,
                    Direction = _mapper.Map<AlertDirection>(src.Direction),
                    FillRate = src.FillRate.Value,
                    EmailAddress = src.EmailAddress,
                    Expiry = (AlertExpiry)src.Expiry,
                    ExpiryDate = src.ExpiryDate,
                    NotificationMethod = (AlertNotification)(src.NotificationMethod ?? 0)
                });
        }

        /// <summary>
        /// With no user set this throws CiUserNotSetException, which aborts the whole mapping
        /// instead of building a request without an account.
        /// </summary>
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
