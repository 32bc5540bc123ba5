/*
 * Specializes MapperBase for HeartbeatDTO; the optional map defaults to a new HeartbeatMap
 * whenever the caller passes null or nothing.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Abstractions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;

public class HeartbeatMapper: MapperBase<HeartbeatDTO>
{
    public HeartbeatMapper(IMap<HeartbeatDTO> heartbeatMap = null)
        : base(heartbeatMap ?? new HeartbeatMap())
    {
    }
}
