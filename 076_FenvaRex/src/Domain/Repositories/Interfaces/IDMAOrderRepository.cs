/*
 * Places an order, and cancels one identified by a string client order id, trading account id and
 * market id; both return a trade order.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface IDMAOrderRepository
{
    Task<ITradeOrder> PlaceOrder(IOrderRequest orderRequest);
    Task<ITradeOrder> CancelOrder(string clientOrderId, int tradingAccountId, int marketId, CancellationToken cancellationToken = default);
}
