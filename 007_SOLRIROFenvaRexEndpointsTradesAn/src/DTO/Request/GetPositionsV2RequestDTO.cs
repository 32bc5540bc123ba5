using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request
{
    [DataContract]
    public class GetPositionsV2RequestDTO
    {
        /// <summary>
        /// The trading account for which to return open positions
        /// </summary>
        [DataMember]
        public int ClientAccountId { get; set; }

        /// <summary>
        /// Maximum number of result to return. Defaults to 200. (Optional) 
        /// </summary>
        [DataMember]
        public int? Limit { get; set; }

        /// <summary>
        /// VenueType Id
        /// </summary>
        [DataMember]
        public int? VenueType { get; set; }
    }
}
