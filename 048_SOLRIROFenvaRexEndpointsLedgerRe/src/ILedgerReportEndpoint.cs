/*
 * Refit interface for the ledger report: Get sends a GET to /v2/ledgerreport with the request
 * object's properties as query parameters and deserializes the reply.
 */
using Refit;
using System.Threading.Tasks;
using System.Threading;
using SOLRIRO.FenvaRex.Endpoints.LedgerReport.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.LedgerReport.DTO.Request;
namespace SOLRIRO.FenvaRex.Endpoints.LedgerReport;

    public interface ILedgerReportEndpoint
    {
        [Get("/v2/ledgerreport")]
        Task<LedgerReportResponseDTO> Get(LedgerReportRequestDTO requestDTO, CancellationToken token = default(CancellationToken));
    }
