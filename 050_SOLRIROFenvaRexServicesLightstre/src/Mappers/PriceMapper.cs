/*
 * Internal MapperBase specialization for PriceDTO, using the given map or a new PriceMap when the
 * argument is null or omitted.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Abstractions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;

internal class PriceMapper : MapperBase<PriceDTO>  
{
    public PriceMapper(IMap<PriceDTO> priceMap = null) 
        : base(priceMap ?? new PriceMap())
    {
    }
}
