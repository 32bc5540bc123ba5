/*
 * Serializable response listing top-holder entries; the list stays null when the payload omits
 * TopHolders.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response
{
    [DataContract]
    public class ApiListTopHoldersForMarketsResponseDTO
    {
        /// <summary>
        /// Return List of Top Holders
        /// </summary>
        [DataMember]
        public IList<ApiListTopHoldersDTO> TopHolders { get; set; }
    }
}
