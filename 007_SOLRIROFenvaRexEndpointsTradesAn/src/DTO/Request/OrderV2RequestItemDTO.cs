/*
 * Describes one order as a set of optional fields for a JSON request body, serialized by
 * Newtonsoft.Json through data-contract attributes. Every property is nullable, so a caller fills
 * only the fields that apply to the order and leaves the rest null. The one timestamp field goes
 * through a custom converter rather than the default date handling.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using SOLRIRO.FenvaRex.Common.JsonConverters;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request
{
    /// <summary>
    /// Because [DataContract] is present, Newtonsoft.Json serializes only members marked
    /// [DataMember], so a new property without that attribute is left out of the JSON.
    /// </summary>
    [DataContract]
    public class OrderV2RequestItemDTO
    {
        [DataMember] public long? OrderId { get; set; }
        [DataMember] public bool? AssociateToPositions { get; set; }
        [DataMember] public bool? AutoRollover { get; set; }
        [DataMember] public bool? CloseBy { get; set; }
        [DataMember] public string Comments { get; set; }
        [DataMember] public int? CurrencyId { get; set; }

        [DataMember] public ExecutionPolicyType? ExecutionPolicyId { get; set; }

        /// <summary>
        /// ApiTimestampToDateTimeConverter decides the wire format of this value, so changing that
        /// converter changes what the server receives.
        /// </summary>
        [DataMember]
        [JsonConverter(typeof(ApiTimestampToDateTimeConverter))]
        public DateTime? ExpiryDateTimeUtc { get; set; }

        [DataMember] public OrderExpiryType? ExpiryTypeId { get; set; }
        [DataMember] public bool? Guaranteed { get; set; }
        [DataMember] public decimal? Level { get; set; }
        [DataMember] public double? LevelBasis { get; set; }
        [DataMember] public OrderLevelBasisType? LevelBasisTypeId { get; set; }
        [DataMember] public int? MarketId { get; set; }
        [DataMember] public int? OcoOrderId { get; set; }
        [DataMember] public Guid? OcoOrderRequestToken { get; set; }
        [DataMember] public OrderDirectionType? OrderDirectionId { get; set; }
        [DataMember] public int? OrderReasonId { get; set; }
        [DataMember] public Guid? OrderRequestToken { get; set; }
        [DataMember] public OrderV2Type? OrderTypeId { get; set; }
        [DataMember] public int? ParentOrderId { get; set; }
        [DataMember] public Guid? ParentOrderRequestToken { get; set; }
        [DataMember] public int? PositionId { get; set; }
        [DataMember] public int? PositionMethodId { get; set; }
        [DataMember] public decimal? Quantity { get; set; }
        [DataMember] public string Reference { get; set; }
        [DataMember] public string RiskBookId { get; set; }
        [DataMember] public int? TradingAccountId { get; set; }
    }
}
