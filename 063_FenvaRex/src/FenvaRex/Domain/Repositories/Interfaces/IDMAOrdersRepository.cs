/*
 * Declares asynchronous reads of a trading account's DMA orders: the active ones, and stop/limit
 * history records from a given start time.
 */
using FenvaRex.Domain.Models.Interfaces;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace FenvaRex.Domain.Repositories.Interfaces
{
    public interface IDMAOrdersRepository
    {
        Task<IList<IOrder>> GetActiveOrders(int tradingAccountId, CancellationToken ct = default);
        Task<IList<IStopLimitOrderHistory>> GetHistoricalOrders(int tradingAccountId, System.DateTime from, CancellationToken ct = default);
    }
}
