/*
 * Maps OrderV2 order-update fields from the Lightstreamer stream onto an OrderV2DTO by looking up
 * each incoming field name in a dictionary of setter lambdas. A caller with a field name and its
 * raw value finds the matching action and runs it against the DTO being filled, so one update can
 * be applied field by field in any order. Each lambda converts the raw object with a MapBase
 * helper (ToInt32, ToNullableDecimal, ToEnum and the like) before assigning it. The two date
 * fields are parsed inline instead, and the expiry date also derives a time-to-expiry span.
 */
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions;
using System;
using System.Collections.Generic;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps
{
    /// <summary>
    /// Lightstreamer Order Updates (OrderV2) based on https://labs.fenvarex.com/docs/tws/Instructions/LightstreamerSubscriptions
    /// and https://labs.fenvarex.com/docs/streaming?api=Updates
    /// </summary>
    public class OrderV2Map : MapBase<OrderV2DTO>
    {
        /// <summary>
        /// The getter is expression-bodied, so every read of Map builds a new dictionary and new
        /// lambdas. Keys use the default string comparer, which is ordinal and case-sensitive, so a
        /// field name must match its constant exactly. A duplicate key would make the initializer
        /// throw ArgumentException.
        /// </summary>
        public override Dictionary<string, Action<OrderV2DTO, object>> Map => new Dictionary<string, Action<OrderV2DTO, object>>()
        {
            {MarketIdFieldName,(p, v)=>{
                    p.MarketId = ToInt32(v);
                }},
            {MarketNameFieldName,(p, v)=>{
                p.MarketName = ToString(v);
                }},
            {OrderDirectionIdFieldName,(p, v)=>{
                // The direction value is turned into text before the enum conversion, so a null
                // value throws here rather than reaching ToEnum.
                p.OrderDirectionId = ToEnum<OrderDirectionType>(v.ToString());
                }},
            {OrderTypeIdFieldName,(p, v)=>{
                p.OrderTypeId = ToEnum<OrderV2Type>(v.ToString());
                }},
            {QuantityFieldName,(p, v)=>{
                p.Quantity = ToNullableDecimal(v);
                }},
            {LevelFieldName,(p, v)=>{
                // The stream's "level" field is stored as TriggerPrice, not under a property named
                // Level.
                p.TriggerPrice = ToNullableDecimal(v);
                }},
            {OrderExpiryIdFieldName,(p, v)=>{
                // The null-conditional means a null value reaches ToNullableEnum as null instead
                // of throwing.
                p.OrderExpiryId = ToNullableEnum<OrderExpiryType>(v?.ToString());
                }},
                        {ExecutionPolicyIdFieldName,(p, v)=>{
                p.ExecutionPolicyType = ToEnum<ExecutionPolicyType>(v?.ToString());
                }},
            {ExpiryDateTimeUtcFieldName,(p, v)=>{
                // Only string values that DateTimeOffset.TryParse accepts are applied. Any other
                // value leaves both ExpiryDateTimeUtc and RfqExpiryTime as they were. A string
                // with no offset is read as local time before it is converted to UTC.
                if (v is string dateString &&
                    DateTimeOffset.TryParse(dateString, out var expiry))
                {
                    p.ExpiryDateTimeUtc = expiry.UtcDateTime;
                    // The remaining time is measured against the clock at mapping time and can be
                    // negative. For example, an expiry of 10:05 UTC mapped at 10:00 UTC gives 5
                    // minutes, and mapped at 10:07 it gives minus 2 minutes.
                    p.RfqExpiryTime = expiry.UtcDateTime - DateTimeOffset.UtcNow;
                }
            } },
            { "order_id",(p, v)=>{
                // The order id is converted to a 64-bit integer, unlike the 32-bit market,
                // currency and account ids.
                p.OrderId = ToInt64(v);
                }},            
            {StatusIdFieldName,(p, v)=>{
                p.StatusId = ToEnum<OrderStatus>(v.ToString());
                }},
            {CurrencyIdFieldName,(p, v)=>{
                p.CurrencyId = ToInt32(v);
                }},
            {OriginalQuantityFieldName,(p, v)=>{
                p.OriginalQuantity = ToNullableDecimal(v);
                }},            
            {RequestIdFieldName,(p, v)=>{
                p.RequestId = ToNullableGuid(v);
                }},
            {ClientAccountIdFieldName,(p, v)=>{
                p.ClientAccountId = ToInt32(v);
                }},
            {TaxFieldName,(p, v)=>{
                p.Tax = ToNullableDecimal(v);
                }},
            {CommissionFieldName,(p, v)=>{
                p.Commission = ToNullableDecimal(v);
                }},
            {ReasonTextFieldName,(p, v)=>{
                p.ReasonText = ToString(v);
                }},
            {OrderReasonIdFieldName,(p, v)=>{
                p.OrderReasonId = ToInt32(v);
                }},
            {FxConversionChargeFieldName,(p, v)=>{
                p.FxConversionCharge = ToNullableDecimal(v);
                }},
            {TransactionIdFieldName,(p, v)=>{
                p.TransactionId = ToNullableGuid(v);
                }},
            {FillLevelName,(p, v)=>{
                p.FillLevel = ToNullableDecimal(v);
                }},            
            {VersionFieldName,(p, v)=>{
                p.Version = ToInt32(v);
                }},
            {RequestTypeIdName,(p, v)=>{
                p.RequestTypeId = ToEnum<ExecutionVenueRequestType>(v.ToString());
                }},
            {TotalValue, (p, v) =>{
                p.TotalValue = ToNullableDecimal(v);
                } },
            {OrderValue, (p, v) =>{
                p.OrderValue = ToNullableDecimal(v);
                } },
            {LastChangedDateTimeUtc, (p, v) =>{
                // This uses the same string-only parse as the expiry field. An unparsable value
                // leaves LastChangedDateTimeUtc unchanged.
                if (v is string dateString &&
                    DateTimeOffset.TryParse(dateString, out var cDt))
                {
                    p.LastChangedDateTimeUtc = cDt.UtcDateTime;
                }
            } }
        };

        /// <summary>
        /// These are the field names as they appear on the stream and are used as the Map keys.
        /// </summary>
        private const string MarketIdFieldName = "market_id";
        private const string MarketNameFieldName = "market_name";
        private const string OrderDirectionIdFieldName = "order_direction_id";
        private const string OrderTypeIdFieldName = "order_type_id";
        private const string QuantityFieldName = "quantity";
        private const string LevelFieldName = "level";
        private const string OrderExpiryIdFieldName = "order_expiry_id";
        private const string ExpiryDateTimeUtcFieldName = "expiry_date_time_utc";
        private const string StatusIdFieldName = "status_id";
        private const string CurrencyIdFieldName = "currency_id";
        private const string OriginalQuantityFieldName = "original_quantity";
        private const string RequestIdFieldName = "request_id";
        private const string ClientAccountIdFieldName = "client_account_id";
        private const string TaxFieldName = "tax";
        private const string CommissionFieldName = "commission";
        private const string ExecutionPolicyIdFieldName = "execution_policy_id";
        private const string ReasonTextFieldName = "reason_text";
        private const string OrderReasonIdFieldName = "order_reason_id";
        private const string FxConversionChargeFieldName = "fx_conversion_charge";
        private const string TransactionIdFieldName = "transaction_id";
        private const string FillLevelName = "fill_level";
        private const string VersionFieldName = "version";
        private const string RequestTypeIdName = "request_type_id";
        private const string TotalValue = "total_value";
        private const string OrderValue = "order_value";
        private const string LastChangedDateTimeUtc = "last_changed_date_time_utc";
    }
}
