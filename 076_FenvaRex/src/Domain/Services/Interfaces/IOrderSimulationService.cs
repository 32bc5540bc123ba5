using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

namespace FenvaRex.Domain.Services.Interfaces;

/// <summary>Asks the server to simulate a trade or an order; the costs arrive later as a simulated order change.</summary>
public interface IOrderSimulationService
{
    Task<IPlaceOrderResponse> SimulateTradeV2(ITradeRequestV2 request, CancellationToken cancellationToken = default);

    Task<IPlaceOrderResponse> SimulateOrderV2(IStopLimitOrderCreateRequestV2 request, CancellationToken cancellationToken = default);
}
