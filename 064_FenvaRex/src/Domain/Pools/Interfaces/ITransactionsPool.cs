using System;
using System.Threading.Tasks;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;

namespace FenvaRex.Domain.Pools.Interfaces
{
    /// <summary>Observers learn when a load of all the items (the first, or one after a restart) starts and stops.</summary>
    public interface ITransactionsPool : IObservable<IRestartablePool.Event>
    {
        event EventHandler ItemsUpdated;

        event EventHandler IncomingDataAvailable;

        Task Refresh();

        Task Restart();

        Task<bool> EnsureUpToDateAsync();
    }
}
