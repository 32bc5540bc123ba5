/*
 * Adds the total result count across all pages to one page of search results.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class ListMarketSearchPaginatedResponseDTO : ListMarketSearchResponseDTO
    {
        [DataMember]
        public int TotalNumberOfResults { get; set; }
    }
}
