/*
 * Specializes MapperBase for TradeV2DTO, forwarding the given map, or a new TradeV2Map if the
 * argument is null or left out.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Abstractions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;

public class TradeV2Mapper: MapperBase<TradeV2DTO>
{
    public TradeV2Mapper(IMap<TradeV2DTO> tradeV2Map = null)
        :base(tradeV2Map ?? new TradeV2Map())
    {
    }
}
