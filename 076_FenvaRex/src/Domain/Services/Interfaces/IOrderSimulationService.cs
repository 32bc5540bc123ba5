/*
 * Simulation calls: SimulateTrade takes the original trade request and returns the raw endpoint
 * response DTO, while the V2 trade and stop-limit simulations return the same place-order response
 * type that the V2 placement calls use.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;

namespace FenvaRex.Domain.Services.Interfaces;

public interface IOrderSimulationService
{
    Task<ApiSimulateTradeOrderResponseDTO> SimulateTrade(ITradeRequest request, CancellationToken cancellationToken = default);

    Task<IPlaceOrderResponse> SimulateTradeV2(ITradeRequestV2 request, CancellationToken cancellationToken = default);

    Task<IPlaceOrderResponse> SimulateOrderV2(IStopLimitOrderCreateRequestV2 request, CancellationToken cancellationToken = default);
}
