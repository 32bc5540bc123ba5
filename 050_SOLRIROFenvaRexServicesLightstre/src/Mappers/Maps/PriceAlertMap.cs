/*
 * Supplies the setters that fill a PriceAlertDTO from named streamed field values. Each dictionary
 * entry pairs a field name with a lambda that takes the DTO and a raw object, converts the object
 * through a MapBase helper and assigns the matching property. Because every setter stands alone, a
 * DTO can be filled one field at a time, in any order, from whatever subset of fields arrives.
 */
using System;
using System.Collections.Generic;

using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Request;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps
{
    public class PriceAlertMap : MapBase<PriceAlertDTO>
    {
        /// <summary>
        /// Builds a new dictionary on every get, so edits a caller makes to one returned instance
        /// are not seen by the next read. Keys use the default case-sensitive string comparison.
        /// </summary>
        public override Dictionary<string, Action<PriceAlertDTO, object>> Map
        {
            get
            {
                // The four enum fields call v.ToString() before ToEnum, so a null value for any of
                // them throws NullReferenceException before the helper runs. ExpiryDate and
                // TriggeredDate go through ToNullableDateTime, while CreateDate uses ToDateTime.
                return new Dictionary<string, Action<PriceAlertDTO, object>>
                {
                    { "AlertId", (p, v) => p.AlertId = ToInt32(v) },
                    { "MarketId", (p, v) => p.MarketId = ToInt32(v)  },
                    { "Criterion", (p, v) => p.Criterion = ToEnum<AlertCriterion>(v.ToString())  },
                    { "Direction", (p, v) => p.Direction = ToEnum<AlertDirection>(v.ToString())  },
                    { "FillRate", (p, v) => p.FillRate = ToDecimal(v)  },
                    { "EmailAddress", (p, v) => p.EmailAddress = ToString(v)  },
                    { "Expiry", (p, v) => p.Expiry = ToEnum<AlertExpiry>(v.ToString())  },
                    { "ExpiryDate", (p, v) => p.ExpiryDate = ToNullableDateTime(v)  },
                    { "Comment", (p, v) => p.Comment = ToString(v)  },
                    { "NotificationMethod", (p, v) => p.NotificationMethod = ToEnum<AlertNotification>(v.ToString())  },
                    { "CreateDate", (p, v) => p.CreateDate = ToDateTime(v)  },
                    { "MarketName", (p, v) => p.MarketName = ToString(v) },
                    { "ClientAccountId", (p, v) => p.ClientAccountId = ToInt32(v)  },
                    { "TriggeredPrice", (p, v) => p.TriggeredPrice = ToDecimal(v)  },
                    { "TriggeredDate", (p, v) => p.TriggeredDate = ToNullableDateTime(v)  },
                    { "AlertState", (p, v) => p.AlertState = ToEnum<AlertState>(v.ToString())  }
                };
            }
        }
    }
}
