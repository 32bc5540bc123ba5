/*
 * Trade history pool. It returns up to 100 entries by default, is cancellable, can force a
 * refresh, and has the same ReactOnLightstreamerUpdatesV2 switch as the order history pool.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;

namespace FenvaRex.Domain.Pools.Interfaces
{
    public interface ITradesHistoryPool : ITransactionsPool, IGet<ITradeHistory>
    {
        bool ReactOnLightstreamerUpdatesV2 { get; set; }
        Task ForceItemsUpdate();

        Task<IList<ITradeHistory>> GetTradeHistory(int maxResults = 100,
            CancellationToken ct = default(CancellationToken));
    }
}
