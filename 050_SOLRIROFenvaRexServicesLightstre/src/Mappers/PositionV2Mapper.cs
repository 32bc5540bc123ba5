/*
 * Ties MapperBase to PositionV2DTO; a null or omitted map argument is replaced by a new
 * PositionV2Map before the base call.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Abstractions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;

public class PositionV2Mapper: MapperBase<PositionV2DTO>
{
    public PositionV2Mapper(IMap<PositionV2DTO> positionV2Map = null)
        :base(positionV2Map ?? new PositionV2Map())
    {
    }
}
