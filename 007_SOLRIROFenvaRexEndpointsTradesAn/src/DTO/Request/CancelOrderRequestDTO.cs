using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request
{
    [DataContract]
    public class CancelOrderRequestDTO
    {
        /// <summary>
        /// An auto-generated identifier for this order. Mandatory.
        /// </summary>
        [DataMember]
        public int OrderId { get; set; }

        /// <summary>
        /// The client account for which to cancel the order. Mandatory.
        /// </summary>
        [DataMember]
        public int TradingAccountId { get; set; }

        /// <summary>
        /// The ID of the market on which to cancel the order. Mandatory.
        /// </summary>
        [DataMember]
        public int MarketId { get; set; }

        /// <summary>
        /// Optional. A custom description of the order. A max of 20 letters is combined with the prefix ‘CX_’ and populates the MetaData field on cancel.
        /// </summary>
        [DataMember]
        public string Reference { get; set; }
    }
}
