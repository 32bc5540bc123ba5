/*
 * Returns brief search results plus a tag list; the full variant returns complete market
 * information instead.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class MarketInformationSearchWithTagsResponseDTO : ListMarketSearchResponseDTO
    {
        [DataMember]
        public List<ApiMarketTagDTO> Tags { get; set; }
    }
}
