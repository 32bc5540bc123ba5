/*
 * Maps Lightstreamer trade fields onto TradeV2DTO. The entry order sets both the schema and each
 * field's position.
 */
using System;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps
{
    public class TradeV2Map : MapBase<TradeV2DTO>
    {
        public override Dictionary<string, Action<TradeV2DTO, object>> Map
        {
            get
            {
                // Order matters: MarketId is position 1 and FillActionType is 13. Date, request
                // id, fill and fee fields become null when empty or unparseable. The int, long and
                // enum fields throw instead. A null value throws in both enum entries:
                // PositionDirectionId fails on v.ToString(), and FillActionType passes null to
                // Enum.Parse.
                return new Dictionary<string, Action<TradeV2DTO, object>>
                {
                    {"MarketId", (p,v) => p.MarketId = ToInt32(v)},
                    {"MarketName", (p,v) => p.MarketName = ToString(v)},
                    {"TradeDateTimeUtc", (p,v) => p.TradeDateTimeUtc = ToNullableDateTime(v)},
                    {"RequestId", (p,v) => p.RequestId = ToNullableGuid(v)},
                    {"ClientAccountId", (p,v) => p.ClientAccountId = ToInt32(v)},
                    {"PositionId", (p,v) => p.PositionId = ToInt64(v)},
                    {"FillQuantity", (p,v) => p.FillQuantity = ToNullableDecimal(v)},
                    {"PositionDirectionId", (p,v) => p.PositionDirectionId = ToEnum<PositionDirection>(v.ToString())},
                    {"CurrencyId", (p,v) => p.CurrencyId = ToInt32(v)},
                    {"FillPrice", (p,v) => p.FillPrice = ToNullableDecimal(v)},
                    {"Tax", (p,v) => p.Tax = ToNullableDecimal(v)},
                    {"Commission", (p,v) => p.Commission = ToNullableDecimal(v)},
                    {"FillActionType", (p,v) => p.FillActionType = ToEnum<FillPositionActionType>(v?.ToString())},
                };
            }
        }
    }
}
