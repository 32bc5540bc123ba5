/*
 * Maps the single CurrentDate field onto HeartbeatDTO through ToDateTime. Any other field name has
 * no entry in the table.
 */
using System;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps
{
    public class HeartbeatMap:MapBase<HeartbeatDTO>
    {
        public override Dictionary<string, Action<HeartbeatDTO, object>> Map
        {
            get
            {
                // Built anew on each read of Map.
                return new Dictionary<string, Action<HeartbeatDTO, object>>
                {
                    {"CurrentDate", (p, v) => p.CurrentDate = ToDateTime(v) }
                };
            }
        }
    }
}
