/*
 * Maps PositionV2 position-update fields from the Lightstreamer stream onto a PositionV2DTO. Each
 * stream field name is a dictionary key whose lambda converts the raw value with a MapBase helper
 * and assigns it. This follows the same lookup-and-apply pattern as the order map.
 */
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions;
using System;
using System.Collections.Generic;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps
{
    public class PositionV2Map : MapBase<PositionV2DTO>
    {
        /// <summary>
        /// Like the order map, this getter builds a new dictionary on every read and matches keys
        /// case-sensitively.
        /// </summary>
        public override Dictionary<string, Action<PositionV2DTO, object>> Map => new Dictionary<string, Action<PositionV2DTO, object>>()
        {
            {MarketIdFieldName,(p, v)=>{
                    p.MarketId = ToInt32(v);
                }},
            {MarketNameFieldName,(p, v)=>{
                p.MarketName = ToString(v);
                }},
            {DirectionIdFieldName,(p, v)=>{
                // The direction is converted via text, so a null value throws before ToEnum is
                // reached.
                p.DirectionId = ToEnum<OrderDirectionType>(v.ToString());
                }},
            {QuantityFieldName,(p, v)=>{
                p.Quantity = ToNullableDecimal(v);
                }},
            {CurrencyIdFieldName,(p, v)=>{
                p.CurrencyId = ToInt32(v);
                }},
            {OriginalPriceFieldName,(p, v)=>{
                p.OriginalPrice = ToNullableDecimal(v);
                }},
            { "position_id",(p, v)=>{
                // The position id is read as a 64-bit integer, like the order id.
                p.PositionId = ToInt64(v);
                }},
            {DateOpenedUtcFieldName,(p, v)=>{
                // Unlike the inline TryParse in the order map, the date is assigned whatever the
                // base helper returns, so the property is overwritten on every update of this
                // field.
                p.DateOpenedUtc = ObjectToNullableUtcDateTime(v);
                } },
            {ClientAccountIdFieldName,(p, v)=>{
                p.ClientAccountId = ToInt32(v);
                }},
            { BookCostFieldName, (p, v) => {
                    p.BookCost = ToNullableDecimal(v);
                } }
        };

        /// <summary>
        /// These constants are the stream's field names and must match the incoming keys exactly.
        /// </summary>
        private const string MarketIdFieldName = "market_id";
        private const string MarketNameFieldName = "market_name";
        private const string DirectionIdFieldName = "direction_id";
        private const string QuantityFieldName = "quantity";
        private const string CurrencyIdFieldName = "currency_id";
        private const string OriginalPriceFieldName = "original_price";
        private const string DateOpenedUtcFieldName = "date_opened_utc";
        private const string ClientAccountIdFieldName = "client_account_id";
        private const string BookCostFieldName = "book_cost";
    }
}
