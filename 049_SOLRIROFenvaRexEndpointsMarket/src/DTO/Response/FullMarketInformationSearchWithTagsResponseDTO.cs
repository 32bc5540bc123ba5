/*
 * Extends the market information list response with a list of tags, keeping both inherited list
 * names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class FullMarketInformationSearchWithTagsResponseDTO : ListMarketInformationResponseDTO
    {
        [DataMember]
        public List<ApiMarketTagDTO> Tags { get; set; }
    }
}
