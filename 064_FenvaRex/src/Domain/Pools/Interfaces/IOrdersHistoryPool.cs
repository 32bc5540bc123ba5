/*
 * Order history pool. It returns up to 100 entries by default, accepts a cancellation token, can
 * force a refresh, and has a ReactOnLightstreamerUpdatesV2 switch.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;

namespace FenvaRex.Domain.Pools.Interfaces
{
    public interface IOrdersHistoryPool : ITransactionsPool, IGet<IStopLimitOrderHistory>
    {
        bool ReactOnLightstreamerUpdatesV2 { get; set; }
        Task ForceItemsUpdate();

        Task<IList<IStopLimitOrderHistory>> GetStopLimitOrderHistory(int maxResults = 100,
            CancellationToken ct = default(CancellationToken));
    }
}
