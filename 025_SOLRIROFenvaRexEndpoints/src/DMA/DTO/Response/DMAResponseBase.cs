using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Response {
    [DataContract]
    public class DMAResponseBase {
        [DataMember] public bool Success { set; private get; }
        [DataMember] public int StatusReasonId { set; private get; }
        [DataMember] public string StatusReasonDescription { set; private get; }
    }
}
