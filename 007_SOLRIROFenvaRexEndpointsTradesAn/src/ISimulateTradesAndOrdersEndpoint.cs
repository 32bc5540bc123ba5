/*
 * Declares a Refit client interface whose single call posts a new trade order request to a
 * simulation route and returns the simulated result. The Timeout attribute from the common library
 * supplies its 30000 value.
 */
using System.Threading;
using System.Threading.Tasks;
using Refit;
using SOLRIRO.FenvaRex.Common.Attributes;
using TimeoutAttribute = SOLRIRO.FenvaRex.Common.Attributes.TimeoutAttribute;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;

// ReSharper disable once CheckNamespace
namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders
{
    [Timeout(30 * 1000)]// 30 seconds
    public interface ISimulateTradesAndOrdersEndpoint
    {
        [Post("/tradingapi/order/simulate/newtradeorder")]
        Task<ApiSimulateTradeOrderResponseDTO> SimulateTrade(
            [Body] NewTradeOrderRequestDTO newTradeOrderRequestDTO, CancellationToken ct = default);
    }
}
