/*
 * Maps the snake_case field names of a simulated order result onto OrderSimulatedV2DTO. Each name
 * is held in a constant, and Map pairs it with an action that converts the raw value through a
 * MapBase helper and assigns it to a DTO property. Amounts and identifiers that may be absent go
 * through ToNullableDecimal or ToNullableGuid, while market, account and reason ids use ToInt32.
 * The dictionary is rebuilt on each read of Map.
 */
using System;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps
{
    /// <summary>
    /// Entries are keyed by the constants below, so a field name needs changing in one place only.
    /// </summary>
    public class OrderSimulatedV2Map : MapBase<OrderSimulatedV2DTO>
    {
        #region Constants.

        private const string MarketIdFieldName = "market_id";
        private const string OrderDirectionIdFieldName = "order_direction_id";
        private const string QuantityFieldName = "quantity";
        private const string CommissionFieldName = "commission";
        private const string TaxFieldName = "tax";
        private const string RequestIdFieldName = "request_id";
        private const string ClientAccountIdFieldName = "client_account_id";
        private const string OrderReasonIdFieldName = "order_reason_id";
        private const string ReasonTextFieldName = "reason_text";
        private const string TransactionIdFieldName = "transaction_id";
        private const string StatusIdFieldName = "status_id";
        /// <summary>
        /// The "level" field is written to TriggerPrice, so this key and the property it fills have
        /// different names.
        /// </summary>
        private const string LevelFieldName = "level";
        private const string TotalValueFieldName = "total_value";
        private const string OrderValueFieldName = "order_value";
        private const string FxConversionFieldName = "fx_conversion";

        #endregion

        #region Members.

        /// <summary>
        /// Lookups use the default ordinal, case-sensitive string comparer, so incoming names must
        /// match these snake_case constants exactly; "Market_Id" would find nothing.
        /// </summary>
        public override Dictionary<string, Action<OrderSimulatedV2DTO, object>> Map
        {
            // The order_direction_id and status_id entries call v.ToString() before ToEnum, so a
            // null value for either throws NullReferenceException; every other entry passes the
            // raw value straight to its converter. Two constants with the same text would make Add
            // throw ArgumentException each time Map is read.
            get => new Dictionary<string, Action<OrderSimulatedV2DTO, object>>
            {
                {MarketIdFieldName, (p, v) => p.MarketId = ToInt32(v)},
                {OrderDirectionIdFieldName, (p, v) => p.OrderDirectionId = ToEnum<Endpoints.TradesAndOrders.Enums.OrderDirectionType>(v.ToString())},
                {QuantityFieldName, (p, v) => p.Quantity = ToNullableDecimal(v)},
                {CommissionFieldName, (p, v) => p.Commission = ToNullableDecimal(v)},
                {TaxFieldName, (p, v) => p.Tax = ToNullableDecimal(v)},
                {RequestIdFieldName, (p, v) => p.RequestId = ToNullableGuid(v)},
                {ClientAccountIdFieldName, (p, v) => p.ClientAccountId = ToInt32(v)},
                {OrderReasonIdFieldName, (p, v) => p.OrderReasonId = ToInt32(v)},
                {ReasonTextFieldName, (p, v) => p.ReasonText = ToString(v)},
                {StatusIdFieldName, (p, v) => p.StatusId = ToEnum<Endpoints.TradesAndOrders.Enums.OrderStatus>(v.ToString())},
                {TransactionIdFieldName, (p, v) => p.TransactionId = ToNullableGuid(v)},
                {LevelFieldName, (p, v) => p.TriggerPrice = ToNullableDecimal(v)},
                {TotalValueFieldName, (p, v) => p.TotalValue = ToNullableDecimal(v)},
                {OrderValueFieldName, (p, v) => p.OrderValue = ToNullableDecimal(v)},
                {FxConversionFieldName, (p, v) => p.FxConversion = ToNullableDecimal(v)}
            };
        }

        #endregion
    }
}
