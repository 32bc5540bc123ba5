using FenvaRex.Domain.Adapter.Maps.Interfaces;
using Mapster;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums;
using Direction = FenvaRex.Domain.Enums.Direction;

namespace SOLRIRO.PriceAlerts.Infrastructure.Maps
{
    public class AlertDirectionToDirectionMap : IMap
    {
        public void Register()
        {
            // By name, as a match: Mapster's by-name strategy cannot read the app's enum (Long and Short repeat Buy's and Sell's numbers).
            TypeAdapterConfig<AlertDirection, Direction>.NewConfig().MapWith(src => src == AlertDirection.Sell ? Direction.Sell : Direction.Buy);
            TypeAdapterConfig<Direction, AlertDirection>.NewConfig().MapWith(src => src == Direction.Sell ? AlertDirection.Sell : AlertDirection.Buy);
        }
    }
}
