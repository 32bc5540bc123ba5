/*
 * Specializes MapperBase for PriceAlertDTO, passing the injected map, or a new PriceAlertMap when
 * none or null is supplied.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Abstractions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;

public class PriceAlertMapper: MapperBase<PriceAlertDTO>
{
    public PriceAlertMapper(IMap<PriceAlertDTO> priceAlertMap = null) 
        : base(priceAlertMap ?? new PriceAlertMap())
    {
    }
}
