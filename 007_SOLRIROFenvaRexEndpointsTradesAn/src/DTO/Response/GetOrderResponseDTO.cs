using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class GetOrderResponseDTO
    {
        /// <summary>
        /// The trade order.
        /// </summary>
        [DataMember]
        public ApiTradeOrderDTO TradeOrder { get; set; }

        /// <summary>
        /// The Stop/Limit order.
        /// </summary>
        [DataMember]
        public ApiStopLimitOrderDTO StopLimitOrder { get; set; }
    }
}
