/*
 * Describes one open position as a serializable data contract: market, direction, quantity, price,
 * account, status and timestamps. Its stop and limit orders are attached twice, once directly and
 * once through AssociatedOrders.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiOpenPositionDTO
    {
        /// <summary>
        /// Gets or sets the order id.
        /// </summary>
        [DataMember]
        public int OrderId { get; set; }

        [DataMember]
        public int MarketId { get; set; }

        [DataMember]
        public string MarketName { get; set; }

        /// <summary>
        /// StringEnumConverter makes Json.NET write Direction as its member name instead of its
        /// number; DataContract serializers ignore this attribute.
        /// </summary>
        [DataMember]
        [JsonConverter(typeof(StringEnumConverter))]
        public Direction Direction { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }

        [DataMember]
        public decimal Price { get; set; }

        [DataMember]
        public int TradingAccountId { get; set; }

        [DataMember]
        public string Currency { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public ApiStopLimitOrderDTO StopOrder { get; set; }

        [DataMember]
        public ApiStopLimitOrderDTO LimitOrder { get; set; }

        [DataMember]
        public DateTime LastChangedDateTimeUTC { get; set; }

        [DataMember]
        public DateTime CreatedDateTimeUTC { get; set; }

        [DataMember]
        public bool AutoRollover { get; set; }

        [DataMember]
        public int PositionMethodId { get; set; }

        /// <summary>
        /// A second Stop and Limit pair of the same ApiStopLimitOrderDTO type as StopOrder and
        /// LimitOrder; nothing here keeps the two pairs in step.
        /// </summary>
        [DataMember]
        public ApiAssociatedDTO AssociatedOrders { get; set; }
    }
}
