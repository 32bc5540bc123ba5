/*
 * Same Stop and Limit shape as ApiAssociatedDTO, but each side holds an ApiOrderResponseDTO
 * instead.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiAssociatedResponseDTO
    {
        [DataMember]
        public ApiOrderResponseDTO Stop { get; set; }

        [DataMember]
        public ApiOrderResponseDTO Limit { get; set; }
    }
}
