/*
 * Wraps one DMAOrder together with an integer OrderStrategy for submission.
 */
using System.Runtime.Serialization;


namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Request {
    [DataContract]
    public class DMAOrderRequestDTO {
        [DataMember] public int OrderStrategy { get; set; }
        [DataMember] public DMAOrder Order { get; set; }
    }
}
