/*
 * Describes one active order for serialization: TypeId gives its OrderType, alongside separate
 * slots for trade-order and stop/limit-order details.
 */
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiActiveOrderDTO
    {
        [DataMember]
        public OrderType TypeId { get; set; }

        [DataMember]
        public ApiTradeOrderDTO TradeOrder { get; set; }

        [DataMember]
        public ApiStopLimitOrderDTO StopLimitOrder { get; set; }
    }
}
