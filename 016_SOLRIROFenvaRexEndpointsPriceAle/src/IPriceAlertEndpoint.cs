/*
 * Describes the price alert HTTP API for Refit: each method's attribute gives its verb and route,
 * and Refit fills {alertId} from the argument of the same name. Arguments that appear in no route,
 * such as clientAccountId, become query-string values, and each CancellationToken can cancel its
 * own request.
 */
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Response;
using Refit;

namespace SOLRIRO.FenvaRex.Endpoints.PriceAlert
{
    public interface IPriceAlertEndpoint
    {
        [Get("/tradingapi/pricealert")]
        Task<PriceAlertResponseDTO> GetAll(int clientAccountId, CancellationToken ct = default(CancellationToken));

        [Get("/tradingapi/pricealert?alertId={alertId}")]
        Task<PriceAlertResponseDTO> Get(int alertId, CancellationToken ct = default(CancellationToken));

        [Post("/tradingapi/v2/pricealert/save")]
        Task<SaveAlertResponseDTO> Save(SaveAlertRequestDTO saveAlertRequestDTO, CancellationToken ct = default(CancellationToken));

        [Post("/tradingapi/pricealert/delete/{alertId}")]
        Task<bool> Delete(int clientAccountId, int alertId, CancellationToken ct = default(CancellationToken));
    }
}
