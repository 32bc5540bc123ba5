/*
 * Holds a Stop and a Limit ApiStopLimitOrderDTO; ApiOpenPositionDTO uses it for AssociatedOrders.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiAssociatedDTO
    {
        [DataMember]
        public ApiStopLimitOrderDTO Stop { get; set; }

        [DataMember]
        public ApiStopLimitOrderDTO Limit { get; set; }
    }
}
