using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request
{
    [DataContract]
    public class ListActiveOrdersRequestDTO
    {
        /// <summary>
        /// Restrict results to a single account. Defaults to all trading accounts belonging to the session user.
        /// </summary>
        [DataMember]
        public int? TradingAccountId { get; set; }

        /// <summary>
        /// The number of results to return. Defaults to 200, maximum is 500.
        /// </summary>
        [DataMember]
        public int? MaxResults { get; set; }

        /// <summary>
        /// True to include positions.
        /// </summary>
        [DataMember]
        public bool IncludePositions { get; set; }

        /// <summary>
        /// True to include orders.
        /// </summary>
        [DataMember]
        public bool IncludeOrders { get; set; }
    }
}
