/*
 * Identifies one corporate action by id; a market holds an array of these.
 */
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class ApiCorporateActionDTO
    {
        [DataMember]
        public int CorporateActionId { get; set; }
    }
}
