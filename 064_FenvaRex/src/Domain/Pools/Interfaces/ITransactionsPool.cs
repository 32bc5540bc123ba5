/*
 * Transactions pool contract: observable restart events, item-update and incoming-data events,
 * plus refresh, restart and an async up-to-date check.
 */
using System;
using System.Threading.Tasks;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;

namespace FenvaRex.Domain.Pools.Interfaces
{
    public interface ITransactionsPool : IObservable<IRestartablePool.Event>
    {
        event EventHandler ItemsUpdated;

        event EventHandler IncomingDataAvailable;

        Task Refresh();

        Task Restart();

        Task<bool> EnsureUpToDateAsync();
    }
}
