/*
 * Adds the outcome of a cancel to the inherited status fields: a success flag, a reject code and
 * text, and the ExecutionReport of the affected order.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Response {
    [DataContract]
    public class DMACancelledOrderResponseDTO : DMAResponseBase {
        [DataMember] public string CancelClientOrderId { get; set; }
        [DataMember] public bool CancelSuccess { get; set; }
        [DataMember] public int CancelRejectReason { get; set; }
        [DataMember] public string CancelRejectReasonText { get; set; }
        [DataMember] public ExecutionReport CancelledExecutionReport { get; set; }
    }
}
