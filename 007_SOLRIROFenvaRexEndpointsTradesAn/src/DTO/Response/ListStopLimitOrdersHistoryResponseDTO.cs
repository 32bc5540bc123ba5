using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    /// <summary>
    /// The response to a ListStopLimitOrdersHistory call.
    /// </summary>
    [DataContract]
    public class ListStopLimitOrdersHistoryResponseDTO
    {
        [DataMember]
        public List<ApiStopLimitOrderHistoryDTO> StopLimitOrderHistory { get; set; }
    }
}
