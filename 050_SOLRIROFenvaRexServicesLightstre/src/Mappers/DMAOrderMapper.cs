/*
 * Specializes MapperBase for DMAOrderDTO, forwarding the supplied map, or a fresh DMAOrderMap when
 * none or null is given.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Abstractions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;

public class DMAOrderMapper : MapperBase<DMAOrderDTO>
{
    public DMAOrderMapper(IMap<DMAOrderDTO> tradeMarginMap = null) 
        : base(tradeMarginMap ?? new DMAOrderMap())
    {
    }
}
