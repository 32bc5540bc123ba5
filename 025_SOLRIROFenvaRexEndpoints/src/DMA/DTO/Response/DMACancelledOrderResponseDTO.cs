using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Response {
    [DataContract]
    public class DMACancelledOrderResponseDTO : DMAResponseBase {
        [DataMember] public string CancelClientOrderId { set; private get; }
        [DataMember] public bool CancelSuccess { set; private get; }
        [DataMember] public int CancelRejectReason { set; private get; }
        [DataMember] public string CancelRejectReasonText { set; private get; }
        [DataMember] public ExecutionReport CancelledExecutionReport { set; private get; }
    }
}
