/*
 * Wraps a single market information record, which may be null, as a response body.
 */
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class GetMarketInformationResponseDTO
    {
        [DataMember]
        public ApiMarketInformationDTO MarketInformation { get; set; }
    }
}
