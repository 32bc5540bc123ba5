using System;
using System.Threading.Tasks;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;

namespace FenvaRex.Domain.Pools.Interfaces
{
    /// <summary>Observers learn when the first load of the items starts and stops.</summary>
    public interface ITransactionsPool : IObservable<IRestartablePool.Event>
    {
        event EventHandler ItemsUpdated;

        event EventHandler IncomingDataAvailable;

        Task Refresh();

        Task<bool> EnsureUpToDateAsync();
    }
}
