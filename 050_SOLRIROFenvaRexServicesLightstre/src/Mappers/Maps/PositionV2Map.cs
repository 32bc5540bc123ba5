using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions;
using System;
using System.Collections.Generic;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps
{
    public class PositionV2Map : MapBase<PositionV2DTO>
    {
        public override Dictionary<string, Action<PositionV2DTO, object>> Map => new Dictionary<string, Action<PositionV2DTO, object>>()
        {
            {MarketIdFieldName,(p, v)=>{
                    p.MarketId = ToInt32(v: v);
                }},
            {MarketNameFieldName,(p, v)=>{
                p.MarketName = ToString(v: v);
                }},
            {DirectionIdFieldName,(p, v)=>{
                p.DirectionId = ToEnum<OrderDirectionType>(space: v.ToString());
                }},
            {QuantityFieldName,(p, v)=>{
                p.Quantity = ToNullableDecimal(v: v);
                }},
            {CurrencyIdFieldName,(p, v)=>{
                p.CurrencyId = ToInt32(v: v);
                }},
            {OriginalPriceFieldName,(p, v)=>{
                p.OriginalPrice = ToNullableDecimal(v: v);
                }},
            { "position_id",(p, v)=>{
                p.PositionId = ToInt64(v: v);
                }},
            {DateOpenedUtcFieldName,(p, v)=>{
                p.DateOpenedUtc = ObjectToNullableUtcDateTime(v);
                } },
            {ClientAccountIdFieldName,(p, v)=>{
                p.ClientAccountId = ToInt32(v: v);
                }},
            { BookCostFieldName, (p, v) => {
                    p.BookCost = ToNullableDecimal(v:v);
                } }
        };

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
