/*
 * Maps Lightstreamer trade margin fields onto TradeMarginDTO. The dictionary gives both the schema
 * and the field positions: entry n is read from position n.
 */
using System;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions;
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps
{
    public class TradeMarginMap : MapBase<TradeMarginDTO>
    {
        public override Dictionary<string, Action<TradeMarginDTO, object>> Map
        {
            get
            {
                // A new dictionary is built on every read. The 15 entries map in order to
                // positions 1 to 15, so inserting or reordering an entry shifts every field after
                // it. Decimal fields become 0 when unparseable, while int fields throw on empty or
                // non-numeric strings.
                return new Dictionary<string, Action<TradeMarginDTO, object>>
                {
                    {"ClientAccountId", (p,v) => p.ClientAccountId = ToInt32(v)},
                    {"DirectionId", (p,v) => p.DirectionId = ToInt32(v)},
                    {"MarginRequirementConverted", (p,v) => p.MarginRequirementConverted = ToDecimal(v)},
                    {"MarginRequirementConvertedCurrencyId", (p,v) => p.MarginRequirementConvertedCurrencyId = ToInt32(v)},
                    {"MarginRequirementConvertedCurrencyISOCode", (p,v) => p.MarginRequirementConvertedCurrencyISOCode = ToString(v)},
                    {"MarketId", (p,v) => p.MarketId = ToInt32(v)},
                    {"MarketTypeId", (p,v) => p.MarketTypeId = ToInt32(v)},
                    {"Multiplier", (p,v) => p.Multiplier = ToDecimal(v)},
                    {"OrderId", (p,v) => p.OrderId = ToInt32(v)},
                    {"OTEConverted", (p,v) => p.OTEConverted = ToDecimal(v)},
                    {"OTEConvertedCurrencyId", (p,v) => p.OTEConvertedCurrencyId = ToInt32(v)},
                    {"OTEConvertedCurrencyISOCode", (p,v) => p.OTEConvertedCurrencyISOCode = ToString(v)},
                    {"PriceCalculatedAt", (p,v) => p.PriceCalculatedAt = ToDecimal(v)},
                    {"PriceTakenAt", (p,v) => p.PriceTakenAt = ToDecimal(v)},
                    {"Quantity", (p,v) => p.Quantity = ToDecimal(v)},
                };
            }
        }
    }
}
