/*
 * Returns brief market entries from a search, each one an ApiMarketDTO.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class ListMarketSearchResponseDTO
    {
        [DataMember]
        public List<ApiMarketDTO> Markets { get; set; }
    }
}
