/*
 * Query parameters for the ledger report call; Refit writes each property into the query string
 * under its name or alias.
 */
using Refit;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.LedgerReport.DTO.Request
{
    [DataContract]
    public class LedgerReportRequestDTO
    {
        [DataMember]
        public int ClientAccountId { get; set; }

        [DataMember]
        public int TradingAccountId { get; set; }

        /// <summary>
        /// AliasAs sets the query key, so each date is sent as two keys, a seconds part and a nanos
        /// part.
        /// </summary>
        [AliasAs("StartDate.Seconds")]
        public long StartDateSeconds { get; set; }

        [AliasAs("StartDate.Nanos")]
        public int StartDateNanos { get; set; }

        [AliasAs("EndDate.Seconds")]
        public long EndDateSeconds { get; set; }

        [AliasAs("EndDate.Nanos")]
        public int EndDateNanos { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public int Start { get; set; }

        [DataMember]
        public string SortField { get; set; }

        [DataMember]
        public string SortOrder { get; set; }
    }

}
