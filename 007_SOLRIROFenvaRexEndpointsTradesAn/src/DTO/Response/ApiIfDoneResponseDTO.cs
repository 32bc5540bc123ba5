using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiIfDoneResponseDTO
    {
        [DataMember]
        public ApiOrderResponseDTO Stop { set; private get; }

        [DataMember]
        public ApiOrderResponseDTO Limit { set; private get; }
    }
}
