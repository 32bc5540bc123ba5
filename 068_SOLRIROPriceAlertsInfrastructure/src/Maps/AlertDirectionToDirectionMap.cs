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
            TypeAdapterConfig<AlertDirection, Direction>.NewConfig().EnumMappingStrategy(EnumMappingStrategy.ByName);
            TypeAdapterConfig<Direction, AlertDirection>.NewConfig().EnumMappingStrategy(EnumMappingStrategy.ByName);
        }
    }
}
