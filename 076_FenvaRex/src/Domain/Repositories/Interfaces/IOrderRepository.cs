/*
 * Order operations: place, update, and cancel by integer order id with account and market ids,
 * each returning a trade order, plus a cancellable V2 stop-limit placement returning a place-order
 * response.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface IOrderRepository
{
    Task<ITradeOrder> PlaceOrder(IOrderRequest orderRequest);
    Task<ITradeOrder> UpdateOrder(IUpdateOrderRequest orderRequest);
    Task<ITradeOrder> CancelOrder(int orderId, int tradingAccountId, int marketId);
    Task<IPlaceOrderResponse> PlaceStopLimitOrderV2(IOrderRequestV2 request, CancellationToken cancellationToken = default);
}
