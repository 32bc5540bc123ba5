using Refit;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Request
{
    [DataContract]
    public class ApiGetListTopHoldersForMarketsRequestDTO
    {
        /// <summary>
        /// Required array of MarketID's to request User's for
        /// </summary>
        [DataMember]
        [AliasAs("marketIDs")]
        [Query(CollectionFormat.Multi)]
        public int[] MarketIDs { get; set; }

        /// <summary>
        /// Optional Number of results of Users to return for requested all active MarketID's requested
        /// </summary>
        [DataMember]
        public int NumberOfResults { get; set; }
    }
}
