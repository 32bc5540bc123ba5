/*
 * Async pool of active orders. It fetches all orders up to an optional maximum, those for one
 * market, one by numeric id, or a DMA order by client order id with an update-if-not-found flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;

namespace FenvaRex.Domain.Pools.Interfaces
{
    public interface IActiveOrdersPool : IActiveTransactionsPool, IGet<IOrder>
    {
        Task<IList<IOrder>> GetActiveOrders(int? maxResults = null);

        Task<IOrder> GetOrder(int orderId);
        
        Task<IOrder> GetDMAOrder(string clientOrderId, bool updateIfNotFound);

        Task<IList<IOrder>> GetActiveOrdersForMarket(MarketId marketId);
    }
}
