using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ListActiveOrdersResponseDTO
    {
        /// <summary>
        /// A list of open orders matching the criteria.
        /// </summary>
        [DataMember]
        public ApiActiveOrderDTO[] ActiveOrders { get; set; }
    }
}
