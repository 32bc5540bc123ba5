using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    /// <summary>
    /// The ListTradeHistoryResponseDTO object
    /// </summary>
    [DataContract]
    public class ListTradeHistoryResponseDTO
    {
        /// <summary>
        /// List of matching trades available for this trading account
        /// </summary>
        [DataMember]
        public IList<ApiTradeHistoryDTO> TradeHistory { get; set; }
        /// <summary>
        /// List of matching trades available for this trading account
        /// </summary>
        [DataMember]
        public IList<ApiTradeHistoryDTO> SupplementalOpenOrders { get; set; }
    }
}
