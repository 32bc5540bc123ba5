/*
 * Returns the inherited status fields plus a list of ExecutionReport items, which may be null or
 * empty.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Response {
    [DataContract]
    public class DMAOrdersResponseDTO : DMAResponseBase {
        [DataMember] public IList<ExecutionReport> ExecutionReports { get; set; }
    }
}
