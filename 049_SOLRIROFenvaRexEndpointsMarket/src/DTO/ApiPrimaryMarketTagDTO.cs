/*
 * A top-level tag that adds its child tags; the list may be null when absent from input.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO
{
    [DataContract]
    public class ApiPrimaryMarketTagDTO : ApiMarketTagDTO
    {
        [DataMember]
        public List<ApiMarketTagDTO> Children { get; set; }
    }
}
