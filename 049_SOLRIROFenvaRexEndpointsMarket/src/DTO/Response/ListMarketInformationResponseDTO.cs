/*
 * A list of market information records.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class ListMarketInformationResponseDTO
    {
        [DataMember]
        public List<ApiMarketInformationDTO> MarketInformations { get; set; }

        /// <summary>
        /// A private alias: the same list is serialized under both names, and input under either
        /// name fills MarketInformations.
        /// </summary>
        [DataMember]
        private List<ApiMarketInformationDTO> MarketInformation { get { return MarketInformations; } set { MarketInformations = value; } }
    }
}
