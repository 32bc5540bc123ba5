using System.Collections.Generic;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO;

namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO
{
    [DataContract]
    public class ApplicationSourceDTO
    {
        [DataMember]
        public int SourceCode { set; private get; }

        [DataMember]
        public string Description { set; private get; }

        [DataMember]
        public bool IsDemo { set; private get; }

        [DataMember]
        public bool IsMetaTrader { set; private get; }

        [DataMember]
        public IList<ProductDTO> Products { set; private get; }

        [DataMember]
        public int? LegalContractCounterPartyId { set; private get; }
    }
}
