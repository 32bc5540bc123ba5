using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response
{
    [DataContract]
    public class ApiTraderSearchResponseDTO
    {
        /// <summary>
        /// The total number of results matching the search criteria
        /// </summary>
        [DataMember]
        public int TotalNumberOfResults { get; set; }

        /// <summary>
        /// Trader profile information for the matching traders
        /// </summary>
        [DataMember]
        public ApiTraderDetailsDTO Traders { get; set; }
    }
}
