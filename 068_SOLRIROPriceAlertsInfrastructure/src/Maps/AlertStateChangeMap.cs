/*
 * Sets Mapster's global conversions from streaming and endpoint alert data to the app's
 * AlertStateChange and enums. Criterion, expiry and notification values are cast by number, and
 * stream alert states are matched by member name. Both alert DTO shapes get their market id
 * wrapped in MarketId and their direction converted through the injected mapper. Register must run
 * before these types are mapped, and NewConfig replaces any earlier setting for the same pair.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Values;
using Mapster;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.PriceAlerts.Application.Models;
using StreamAlertState = SOLRIRO.FenvaRex.Services.Lightstreamer.Enums.AlertState;
using AlertCriterion = SOLRIRO.PriceAlerts.Application.Enums.AlertCriterion;
using AlertExpiry = SOLRIRO.PriceAlerts.Application.Enums.AlertExpiry;
using AlertState = SOLRIRO.PriceAlerts.Application.Enums.AlertState;

namespace SOLRIRO.PriceAlerts.Infrastructure.Maps
{
    public class AlertStateChangeMap : IMap
    {
        /// <summary>
        /// Read inside the mapping lambdas, so it is used when a DTO is mapped, not when Register
        /// runs.
        /// </summary>
        private readonly IMapper _mapper;

        public AlertStateChangeMap(IMapper mapper)
        {
            _mapper = mapper;
        }

        public void Register()
        {
            // The endpoint's enums and the app's share their numbers (AlertNotification's EMailAndSms is the app's EmailAndSms).
            TypeAdapterConfig<FenvaRex.Endpoints.PriceAlert.Enums.AlertCriterion, AlertCriterion>.NewConfig().MapWith(src => (AlertCriterion)src);
            TypeAdapterConfig<FenvaRex.Endpoints.PriceAlert.Enums.AlertExpiry, AlertExpiry>.NewConfig().MapWith(src => (AlertExpiry)src);
            TypeAdapterConfig<AlertNotification, AlertNotificationMethod>.NewConfig().MapWith(src => (AlertNotificationMethod)src);
            // By name, each stream state maps to the app state whose member has the same name,
            // whatever its number.
            TypeAdapterConfig<StreamAlertState, AlertState>.NewConfig().EnumMappingStrategy(EnumMappingStrategy.ByName);

            // AlertStateChange members not listed here are filled by Mapster's default name
            // matching.
            TypeAdapterConfig<AlertDTO, AlertStateChange>.NewConfig()
                .Map(dest => dest.MarketId, src => new MarketId(src.MarketId))
                .Map(dest => dest.Direction, src => _mapper.Map<Direction>(src.Direction));

            TypeAdapterConfig<PriceAlertDTO, AlertStateChange>.NewConfig()
                .Map(dest => dest.MarketId, src => new MarketId(src.MarketId))
                .Map(dest => dest.Direction, src => _mapper.Map<Direction>(src.Direction));
        }
    }
}
