/*
 * Adds an optional tag id and a client account id to the base search request.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Request
{
    [DataContract]
    public class SearchWithTagsRequestDTO : ListMarketSearchRequestDTO
    {
        [DataMember]
        public int? TagId { get; set; }

        [DataMember]
        public int ClientAccountId { get; set; }
    }
}
