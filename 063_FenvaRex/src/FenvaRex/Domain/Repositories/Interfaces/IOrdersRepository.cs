/*
 * Declares asynchronous order queries. Some are keyed by trading account id and others by client
 * account id. The stop/limit history calls return 100 entries by default.
 */
using FenvaRex.Domain.Models.Interfaces;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace FenvaRex.Domain.Repositories.Interfaces
{
    public interface IOrdersRepository
    {
        /// <summary>
        /// A null maxResults imposes no cap from this signature.
        /// </summary>
        Task<IList<IOrder>> GetActiveOrders(int tradingAccountId, int? maxResults = null, CancellationToken ct = default);
        Task<IList<IStopLimitOrderHistory>> GetStopLimitOrderHistory(int tradingAccountId, int maxResults = 100, CancellationToken token = default);

        Task<IList<IStopLimitOrderHistory>> GetStopLimitOrderHistoryV2(int clientAccountId, int pageSize = 100, CancellationToken token = default);
        /// <summary>
        /// Looks up one order by its id rather than by account.
        /// </summary>
        Task<IOrder> GetOrder(int orderId, CancellationToken ct = default);
        Task<IList<IOrder>> GetOrdersV2(int clientAccountId, CancellationToken ct = default);
    }
}
