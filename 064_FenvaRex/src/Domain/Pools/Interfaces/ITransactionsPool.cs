using System;
using System.Threading.Tasks;

namespace FenvaRex.Domain.Pools.Interfaces
{
    public interface ITransactionsPool
    {
        event EventHandler ItemsUpdated;

        event EventHandler IncomingDataAvailable;

        Task Refresh();

        Task<bool> EnsureUpToDateAsync();
    }
}
