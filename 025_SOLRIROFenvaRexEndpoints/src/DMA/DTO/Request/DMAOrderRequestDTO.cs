using System.Runtime.Serialization;


namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Request {
    [DataContract]
    public class DMAOrderRequestDTO {
        [DataMember] public int OrderStrategy { set; private get; }
        [DataMember] public DMAOrder Order { set; private get; }
    }
}
