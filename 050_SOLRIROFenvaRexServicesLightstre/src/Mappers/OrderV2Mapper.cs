/*
 * Specializes MapperBase for OrderV2DTO, forwarding the given map or a new OrderV2Map when the
 * argument is null or left out.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Abstractions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;

public class OrderV2Mapper: MapperBase<OrderV2DTO>
{
    public OrderV2Mapper(IMap<OrderV2DTO> orderV2Map = null)
        : base(orderV2Map ?? new OrderV2Map())
    {
    }
}
