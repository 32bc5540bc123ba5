/*
 * Holds one entry of version-two order history for Newtonsoft.Json to read through its DataMember
 * members. Property names match the JSON keys directly, with the Id suffix kept on enum fields.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using SOLRIRO.FenvaRex.Common.JsonConverters;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiOrderHistoryV2DTO
    {
        [DataMember]
        public int MarketId { get; set; }

        [DataMember]
        public string MarketName { get; set; }

        /// <summary>
        /// ApiTimestampToDateTimeConverter turns the broker's timestamp into a DateTime; the same
        /// converter handles Expiry.
        /// </summary>
        [DataMember]
        [JsonConverter(typeof(ApiTimestampToDateTimeConverter))]
        public DateTime? CreatedDateTimeUtc { get; set; }

        [DataMember]
        public OrderDirectionType DirectionId { get; set; }

        [DataMember]
        public decimal? OriginalQuantity { get; set; }

        [DataMember]
        public decimal? TriggerPrice { get; set; }

        [DataMember]
        public OrderExpiryType? ExpiryTypeId { get; set; }

        [DataMember]
        [JsonConverter(typeof(ApiTimestampToDateTimeConverter))]
        public DateTime? Expiry { get; set; }

        [DataMember]
        public OrderStatus StatusId { get; set; }

        [DataMember]
        public OrderV2Type OrderTypeId { get; set; }

        [DataMember]
        public int CurrencyId { get; set; }

        /// <summary>
        /// Here the order ID is a long, while ApiOrderV2DTO and ApiOrderDTO hold it as an int.
        /// </summary>
        [DataMember]
        public long OrderId { get; set; }

        [DataMember]
        public decimal? FilledQuantity { get; set; }

        [DataMember]
        public int ClientAccountId { get; set; }

        /// <summary>
        /// FillLevel is a double, unlike the decimal quantities and prices beside it.
        /// </summary>
        [DataMember]
        public double FillLevel { get; set; }

        [DataMember]
        public string CorporateActionType { get; set; }
    }
}
