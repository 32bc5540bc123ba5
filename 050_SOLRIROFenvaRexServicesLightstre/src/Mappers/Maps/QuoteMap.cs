/*
 * Supplies the per-field setters that fill a QuoteDTO from streamed quote values. Each entry pairs
 * a field name with a lambda that converts the raw object through a MapBase helper and stores the
 * result in the same-named property.
 */
using System;
using System.Collections.Generic;

using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps
{
    public class QuoteMap:MapBase<QuoteDTO>
    {
        /// <summary>
        /// Returns a new dictionary on every access, so repeated reads allocate again and edits to
        /// one returned instance don't carry over to the next.
        /// </summary>
        public override Dictionary<string, Action<QuoteDTO, object>> Map
        {
            get
            {
                // Request and approval times both go through ToDateTime, not the
                // ToNullableDateTime that the alert map uses for ExpiryDate and TriggeredDate.
                // IsOversize is the only field here converted with ToBoolean. Identifiers and
                // BreathTimeSecs become Int32, while prices, adjustments and Quantity become
                // decimal.
                return new Dictionary<string, Action<QuoteDTO, object>>
                {
                    { "QuoteId", (p, v) => p.QuoteId = ToInt32(v)  },
                    { "OrderId", (p, v) => p.OrderId = ToInt32(v)  },
                    { "MarketId", (p, v) => p.MarketId = ToInt32(v)  },
                    { "BidPrice", (p, v) => p.BidPrice = ToDecimal(v)  },
                    { "BidAdjust", (p, v) => p.BidAdjust = ToDecimal(v)  },
                    { "OfferPrice", (p, v) => p.OfferPrice = ToDecimal(v)  },
                    { "OfferAdjust", (p, v) => p.OfferAdjust = ToDecimal(v)  },
                    { "Quantity", (p, v) => p.Quantity = ToDecimal(v)  },
                    { "CurrencyId", (p, v) => p.CurrencyId = ToInt32(v)  },
                    { "StatusId", (p, v) => p.StatusId = ToInt32(v)  },
                    { "TypeId", (p, v) => p.TypeId = ToInt32(v)  },
                    { "RequestDateTimeUTC", (p, v) => p.RequestDateTimeUTC = ToDateTime(v)  },
                    { "ApprovalDateTimeUTC", (p, v) => p.ApprovalDateTimeUTC = ToDateTime(v)  },
                    { "BreathTimeSecs", (p, v) => p.BreathTimeSecs = ToInt32(v)  },
                    { "IsOversize", (p, v) => p.IsOversize = ToBoolean(v)  },
                    { "ReasonId", (p, v) => p.ReasonId = ToInt32(v)  },
                    { "TradingAccountId", (p, v) => p.TradingAccountId = ToInt32(v)  }
                };
            }
        }
    }
}
