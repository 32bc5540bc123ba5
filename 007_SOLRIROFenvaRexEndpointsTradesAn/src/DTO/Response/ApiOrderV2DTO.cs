/*
 * Holds one version-two order as returned by the broker, read by Newtonsoft.Json through its
 * DataMember members. Nullable quantities, level, fees and IDs stay null when the response leaves
 * them out.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using SOLRIRO.FenvaRex.Common.JsonConverters;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiOrderV2DTO
    {
        [DataMember]
        public int MarketId { get; set; }

        [DataMember]
        public string MarketName { get; set; }

        [DataMember]
        public OrderDirectionType OrderDirectionId { get; set; }

        [DataMember]
        public OrderV2Type OrderTypeId { get; set; }

        [DataMember]
        public decimal? Quantity { get; set; }

        [DataMember]
        public decimal? Level { get; set; }

        /// <summary>
        /// Expiry is kept as a raw int here, whereas ApiOrderHistoryV2DTO reads it as the
        /// OrderExpiryType enum.
        /// </summary>
        [DataMember]
        public int OrderExpiryId { get; set; }

        /// <summary>
        /// Read through ApiTimestampToDateTimeConverter, the same converter the history entry uses
        /// for its times.
        /// </summary>
        [DataMember]
        [JsonConverter(typeof(ApiTimestampToDateTimeConverter))]
        public DateTime? ExpiryDateTimeUtc { get; set; }

        [DataMember]
        public int OrderId { get; set; }

        [DataMember]
        public OrderStatus StatusId { get; set; }

        [DataMember]
        public int CurrencyId { get; set; }

        [DataMember]
        public decimal? OriginalQuantity { get; set; }

        /// <summary>
        /// RequestId and TransactionId are nullable Guids, so they stay null when absent rather
        /// than becoming Guid.Empty.
        /// </summary>
        [DataMember]
        public Guid? RequestId { get; set; }

        [DataMember]
        public int ClientAccountId { get; set; }

        [DataMember]
        public decimal? Tax { get; set; }

        [DataMember]
        public decimal? Commission { get; set; }

        [DataMember]
        public int OrderReasonId { get; set; }

        [DataMember]
        public string ReasonText { get; set; }

        [DataMember]
        public ExecutionPolicyType? ExecutionPolicyId { get; set; }

        [DataMember]
        public Guid? TransactionId { get; set; }
    }
}
