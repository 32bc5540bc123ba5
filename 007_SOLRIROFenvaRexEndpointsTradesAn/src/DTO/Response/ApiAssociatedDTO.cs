using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiAssociatedDTO
    {
        [DataMember]
        public ApiStopLimitOrderDTO Stop { set; private get; }

        [DataMember]
        public ApiStopLimitOrderDTO Limit { set; private get; }
    }
}
