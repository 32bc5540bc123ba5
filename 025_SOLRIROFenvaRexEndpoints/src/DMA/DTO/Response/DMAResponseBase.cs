/*
 * Holds the status fields that the order, orders and cancel responses inherit: a Success flag, a
 * reason id and its description.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Response {
    [DataContract]
    public class DMAResponseBase {
        [DataMember] public bool Success { get; set; }
        [DataMember] public int StatusReasonId { get; set; }
        [DataMember] public string StatusReasonDescription { get; set; }
    }
}
