/*
 * Describes an application source as a data contract: a numeric code and description, demo and
 * MetaTrader flags, its list of full product entries, and an optional counterparty id.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO;

namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO
{
    [DataContract]
    public class ApplicationSourceDTO
    {
        [DataMember]
        public int SourceCode { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool IsDemo { get; set; }

        [DataMember]
        public bool IsMetaTrader { get; set; }

        [DataMember]
        public IList<ProductDTO> Products { get; set; }

        [DataMember]
        public int? LegalContractCounterPartyId { get; set; }
    }
}
