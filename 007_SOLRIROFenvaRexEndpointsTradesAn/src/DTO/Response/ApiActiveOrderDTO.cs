using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiActiveOrderDTO
    {
        [DataMember]
        public OrderType TypeId { set; private get; }

        [DataMember]
        public ApiTradeOrderDTO TradeOrder { set; private get; }

        [DataMember]
        public ApiStopLimitOrderDTO StopLimitOrder { set; private get; }
    }
}
