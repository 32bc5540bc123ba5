/*
 * Builds the table that fills a ClientAccountMarginDTO from raw field values: each key is an
 * incoming field name, and each value is a setter that converts the raw object and assigns it to
 * the matching property. Most fields go through ToDecimal. CurrencyId goes through ToInt32 and
 * CurrencyISO through ToString. Consideration, PhysicalConsideration and PhysicalOpenTradeEquity
 * use ToNullableDecimal.
 */
using System;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps
{
    internal class ClientAccountMarginMap:MapBase<ClientAccountMarginDTO>
    {
        public override Dictionary<string, Action<ClientAccountMarginDTO, object>> Map
        {
            get
            {
                // A new dictionary is built on every read of Map, so changes made to one returned
                // table do not carry over to the next. Keys use the default comparer, so they are
                // case-sensitive.
                return new Dictionary<string, Action<ClientAccountMarginDTO, object>>
                {
                    {"Cash", (p, v) => p.Cash = ToDecimal(v) },
                    {"Margin", (p, v) => p.Margin = ToDecimal(v) },
                    {"MarginIndicator", (p, v) => p.MarginIndicator = ToDecimal(v) },
                    {"NetEquity", (p, v) => p.NetEquity = ToDecimal(v) },
                    {"OpenTradeEquity", (p, v) => p.OpenTradeEquity = ToDecimal(v) },
                    {"TradeableFunds", (p, v) => p.TradeableFunds = ToDecimal(v) },
                    {"PendingFunds", (p, v) => p.PendingFunds = ToDecimal(v) },
                    {"TradingResource", (p, v) => p.TradingResource = ToDecimal(v) },
                    {"TotalMarginRequirement", (p, v) => p.TotalMarginRequirement = ToDecimal(v) },
                    {"CurrencyId", (p, v) => p.CurrencyId = ToInt32(v) },
                    {"CurrencyISO", (p, v) => p.CurrencyISO = ToString(v) },
                    {"PhysicalConsideration", (p, v) => p.PhysicalConsideration = ToNullableDecimal(v) },
                    {"PhysicalOpenTradeEquity", (p, v) => p.PhysicalOpenTradeEquity = ToNullableDecimal(v) },
                    {"Consideration", (p, v) => p.Consideration = ToNullableDecimal(v) }
                };
            }
        }
    }
}
