/*
 * Data-contract response page whose single serialized member is a transaction date.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.LedgerReport.DTO.Response;

[DataContract]
public class LedgerReportResultsPageDTO
{
    [DataMember]
    public TransactionDateDTO TransactionDate { get; set; }
}
