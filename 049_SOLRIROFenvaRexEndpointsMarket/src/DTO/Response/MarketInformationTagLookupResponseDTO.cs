/*
 * Returns top-level tags, each holding child tags that have no children of their own, so the reply
 * forms a two-level tag tree.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class MarketInformationTagLookupResponseDTO
    {
        [DataMember]
        public List<ApiPrimaryMarketTagDTO> Tags { get; set; }
    }
}
