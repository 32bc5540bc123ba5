/*
 * Returns the inherited status fields plus one ExecutionReport.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Response {
    [DataContract]
    public class DMAOrderResponseDTO : DMAResponseBase {
        [DataMember] public ExecutionReport ExecutionReport { get; set; }
    }
}
