/*
 * Binds MapperBase to OrderSimulatedV2DTO; the constructor hands the base the injected map, or a
 * new OrderSimulatedV2Map if the argument is null or missing.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Abstractions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;

public class OrderSimulatedV2Mapper: MapperBase<OrderSimulatedV2DTO>
{
    public OrderSimulatedV2Mapper(IMap<OrderSimulatedV2DTO> orderSimulatedV2Map = null)
        : base(orderSimulatedV2Map ?? new OrderSimulatedV2Map())
    {
    }
}
