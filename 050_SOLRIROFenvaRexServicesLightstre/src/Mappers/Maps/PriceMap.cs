/*
 * Supplies the per-field setters that fill a PriceDTO from streamed price values, each keyed by
 * field name and converting the raw object with a MapBase helper before assigning it.
 */
using System;
using System.Collections.Generic;

using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly, unlike the other two
    /// maps here.
    /// </summary>
    class PriceMap : MapBase<PriceDTO>
    {
        public override Dictionary<string, Action<PriceDTO, object>> Map
        {
            get
            {
                // Keys follow the incoming field names, not always the DTO property names:
                // "Row_Update_Version" fills AuditId. Direction and MktState use their own
                // converters, ToDirection and ToMktState, rather than ToEnum. A fresh dictionary
                // is built on each read.
                return new Dictionary<string, Action<PriceDTO, object>>
                {
                    { "Row_Update_Version", (p, v) => p.AuditId = ToInt32(v)  },
                    { "Bid", (p, v) => p.Bid = ToDecimal(v)  },
                    { "Change", (p, v) => p.Change = ToDecimal(v)  },
                    { "Direction", (p, v) => p.Direction = ToDirection(v)  },
                    { "High", (p, v) => p.High = ToDecimal(v)  },
                    { "Low", (p, v) => p.Low = ToDecimal(v)  },
                    { "MarketId", (p, v) => p.MarketId = ToInt32(v)  },
                    { "Offer", (p, v) => p.Offer = ToDecimal(v)  },
                    { "Price", (p, v) => p.Price = ToDecimal(v)  },
                    { "TickDate", (p, v) => p.TickDate = ToDateTime(v)  },
                    { "Delta", (p, v) => p.Delta = ToDecimal(v)  },
                    { "ImpliedVolatility", (p, v) => p.ImpliedVolatility = ToDecimal(v)  },
                    { "MktState", (p, v) => p.MktState = ToMktState(v) }
                };
            }
        }
    }
}
