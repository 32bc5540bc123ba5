/*
 * Sends a list of market information records to be saved for one trading account. TradingAccountId
 * is required here.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Request
{
    [DataContract]
    public class SaveMarketInformationRequestDTO
    {
        [DataMember]
        public List<ApiMarketInformationDTO> MarketInformation { get; set; }

        [DataMember]
        public int TradingAccountId { get; set; }
    }
}
