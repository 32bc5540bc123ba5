/*
 * Builds the table that fills a DMAOrderDTO from raw field values keyed by name. Numbers, strings
 * and dates go through the base class converters. Price, StopPrice, ExpireDateTime, ExpireTimeMs
 * and StatusReasonId use the nullable variants. BuySell, ExecType, OrderStatus, OrderType and
 * TimeInForce are first turned into strings and then matched to enum values by their EnumMember
 * attributes.
 */
using System;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions;
using SOLRIRO.FenvaRex.Endpoints.DMA.Enums;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps
{
    public class DMAOrderMap : MapBase<DMAOrderDTO>
    {
        public override Dictionary<string, Action<DMAOrderDTO, object>> Map
        {
            get
            {
                // As in the other maps, this table is rebuilt on each get. The five enum entries
                // call v.ToString() themselves before conversion, so a null raw value for one of
                // them throws NullReferenceException before the converter runs.
                return new Dictionary<string, Action<DMAOrderDTO, object>>
                {
                    {"Price",(p,v)=>p.Price=ToNullableDecimal(v) },
                    {"Symbol",(p,v)=>p.Symbol=ToString(v) },
                    {"Text",(p,v)=>p.Text=ToString(v) },
                    {"AveragePrice",(p,v)=>p.AveragePrice=ToDecimal(v) },
                    {"BuySell",(p,v)=>p.BuySell=ToEnumWithEnumMemberAttribute<Direction>(v.ToString()) },
                    {"CumulativeQty",(p,v)=>p.CumulativeQty=ToDecimal(v) },
                    {"ExecType",(p,v)=>p.ExecType=ToEnumWithEnumMemberAttribute<ExecType>(v.ToString()) },
                    {"LastPrice",(p,v)=>p.LastPrice=ToDecimal(v) },
                    {"LastQty",(p,v)=>p.LastQty=ToDecimal(v) },
                    {"LeavesQty",(p,v)=>p.LeavesQty=ToDecimal(v) },
                    {"MarketId",(p,v)=>p.MarketId=ToInt32(v) },
                    {"OrderId",(p,v)=>p.OrderId=ToString(v) },
                    {"OrderQty",(p,v)=>p.OrderQty=ToDecimal(v) },
                    {"OrderStatus",(p,v)=>p.OrderStatus=ToEnumWithEnumMemberAttribute<OrderStatus>(v.ToString()) },
                    {"OrderType",(p,v)=>p.OrderType=ToEnumWithEnumMemberAttribute<OrderType>(v.ToString()) },
                    {"StopPrice",(p,v)=>p.StopPrice=ToNullableDecimal(v) },
                    {"ClientOrderId",(p,v)=>p.ClientOrderId=ToString(v) },
                    {"ExpireDateTime",(p,v)=>p.ExpireDateTime=ToNullableDateTime(v) },
                    {"ExpireTimeMs",(p,v)=>p.ExpireTimeMs=ToNullableInt64(v) },
                    {"OrderRejectReason",(p,v)=>p.OrderRejectReason=ToInt32(v) },
                    {"StatusReasonId",(p,v)=>p.StatusReasonId=ToNullableInt32(v) },
                    {"TimeInForce",(p,v)=>p.TimeInForce=ToEnumWithEnumMemberAttribute<TimeInForce>(v.ToString()) },
                    {"TradingAccountId",(p,v)=>p.TradingAccountId=ToInt32(v) },
                    {"TransactionDateTime",(p,v)=>p.TransactionDateTime=ToDateTime(v) }
                };
            }
        }
    }
}
