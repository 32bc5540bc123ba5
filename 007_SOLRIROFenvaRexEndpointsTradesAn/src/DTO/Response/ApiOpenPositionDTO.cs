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
        public int OrderId { set; private get; }

        [DataMember]
        public int MarketId { set; private get; }

        [DataMember]
        public string MarketName { set; private get; }

        [DataMember]
        [JsonConverter(typeof(StringEnumConverter))]
        public Direction Direction { set; private get; }

        [DataMember]
        public decimal Quantity { set; private get; }

        [DataMember]
        public decimal Price { set; private get; }

        [DataMember]
        public int TradingAccountId { set; private get; }

        [DataMember]
        public string Currency { set; private get; }

        [DataMember]
        public int Status { set; private get; }

        [DataMember]
        public ApiStopLimitOrderDTO StopOrder { set; private get; }

        [DataMember]
        public ApiStopLimitOrderDTO LimitOrder { set; private get; }

        [DataMember]
        public DateTime LastChangedDateTimeUTC { set; private get; }

        [DataMember]
        public DateTime CreatedDateTimeUTC { set; private get; }

        [DataMember]
        public bool AutoRollover { set; private get; }

        [DataMember]
        public int PositionMethodId { set; private get; }

        [DataMember]
        public ApiAssociatedDTO AssociatedOrders { set; private get; }
    }
}
