/*
 * Specializes MapperBase for OrderDTO, using the given map or a new OrderMap when the argument is
 * null or omitted.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Abstractions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers
{
    public class OrderMapper: MapperBase<OrderDTO>
    {
        public OrderMapper(IMap<OrderDTO> orderMap = null)
			: base(orderMap ?? new OrderMap())
		{
		}
    }
}
