using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request
{
    /// <summary>
    /// The GetOrderHistoryV2 request
    /// </summary>
    [DataContract]
    public class GetOrderHistoryV2RequestDTO
    {
        /// <summary>
        /// The TradingAccountId for which order history is being obtained
        /// </summary>
        [DataMember]
        public int ClientAccountId { get; set; }

        /// <summary>
        /// Start Date Time of the range of Orders to list
        /// </summary>
        [DataMember]
        public long? StartDateTime { get; set; }

        /// <summary>
        /// End Date Time of the range of Orders to list
        /// </summary>
        [DataMember]
        public long? EndDateTime { get; set; }

        /// <summary>
        /// The Page number to return (Default = 1)
        /// </summary>
        [DataMember]
        public int? Page { get; set; }

        /// <summary>
        /// The number of positions to return per page (Default = 200)
        /// </summary>
        [DataMember]
        public int? PageSize { get; set; }
    }
}
