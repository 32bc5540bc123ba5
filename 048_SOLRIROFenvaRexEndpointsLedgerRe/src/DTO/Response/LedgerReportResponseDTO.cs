/*
 * Shapes the ledger report reply: a list of result pages plus a total count, and a date held as
 * seconds and nanos.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.LedgerReport.DTO.Response;
 [DataContract]
    public class LedgerReportResponseDTO
    {
        [DataMember]
        public List<LedgerReportResultsPageDTO> LedgerReportResults { get; set; }

        [DataMember]
        public int TotalNumberOfResults { get; set; }
    }

    [DataContract]
    public class TransactionDateDTO
    {
        [DataMember]
        public long Seconds { get; set; }

        /// <summary>
        /// Unlike the request's nanos fields, this one is a long.
        /// </summary>
        [DataMember]
        public long Nanos { get; set; }
    }
