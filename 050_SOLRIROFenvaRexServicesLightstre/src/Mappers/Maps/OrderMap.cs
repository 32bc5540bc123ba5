/*
 * Writes the named fields of an incoming order update onto an OrderDTO. Each key of Map is a field
 * name, and its action converts the raw object value with a helper inherited from MapBase, then
 * assigns the result to the matching property. The getter builds a new dictionary on every read,
 * so changes a caller makes to the returned table do not carry over to the next read.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions;
using System;
using System.Collections.Generic;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps
{
    /// <summary>
    /// Supplies the field table for OrderDTO: seventeen names, each with one setter. A name that is
    /// not in the table has no action here.
    /// </summary>
    public class OrderMap : MapBase<OrderDTO>
    {
        /// <summary>
        /// Keys use the default string comparer, so lookups are ordinal and case-sensitive:
        /// "orderId" would not find the OrderId entry.
        /// </summary>
        public override Dictionary<string, Action<OrderDTO, object>> Map
        {
            // The collection initializer calls Add for each pair, so a repeated key would throw
            // ArgumentException on every read of Map. The Type entry calls v.ToString() itself
            // before ToEnum, so a null value there throws NullReferenceException instead of
            // reaching the helper.
            get => new()
            {
                {
                    "AutoRollover",
                    (p, v) => p.AutoRollover = ToBoolean(v)
                },
                {
                    "ClientAccountId",
                    (p, v) => p.ClientAccountId = ToInt32(v)
                },
                {
                    "CurrencyId",
                    (p, v) => p.CurrencyId = ToInt32(v)
                },
                {
                    "CurrencyISO",
                    (p, v) => p.CurrencyISO = ToString(v)
                },
                {
                    "Direction",
                    (p, v) => p.Direction = ToInt32(v)
                },
                {
                    "LastChangedTime",
                    (p, v) => p.LastChangedTime = ToDateTime(v)
                },
                {
                    "MarketId",
                    (p, v) => p.MarketId = ToInt32(v)
                },
                {
                    "OpenPrice",
                    (p, v) => p.OpenPrice = ToDecimal(v)
                },
                {
                    "OrderId",
                    (p, v) => p.OrderId = ToInt32(v)
                },
                {
                    "OriginalLastChangedDateTime",
                    (p, v) => p.OriginalLastChangedDateTime = ToDateTime(v)
                },
                {
                    "OriginalQuantity",
                    (p, v) => p.OriginalQuantity = ToDecimal(v)
                },
                {
                    "PositionMethodId",
                    (p, v) => p.PositionMethodId = ToInt32(v)
                },
                {
                    "Quantity",
                    (p, v) => p.Quantity = ToDecimal(v)
                },
                {
                    "ReasonId",
                    (p, v) => p.ReasonId = ToInt32(v)
                },
                {
                    "Status",
                    (p, v) => p.Status = ToString(v)
                },
                {
                    "TradingAccountId",
                    (p, v) => p.TradingAccountId = ToInt32(v)
                },
                {
                    "Type",
                    (p, v) => p.Type = ToEnum<Endpoints.TradesAndOrders.Enums.OrderType>(v.ToString())
                }
            };
        }
    }
}
