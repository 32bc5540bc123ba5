using System;
using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Pools.Interfaces
{
    /// <summary>
    /// Pool that can drop its data and load it again (e.g. for another account); observers learn when loading starts and stops.
    /// </summary>
    public interface IRestartablePool : IPool, ITasksSafeOperator, IObservable<IRestartablePool.Event>
    {
        /// <summary>Loading started (the data is being replaced) / stopped (the data is ready). Older callers name the same two moments differently.</summary>
        enum Event
        {
            Started,
            Stopped,
            Start = Started,
            Reset = Started,
            Restart = Stopped,
            Initialized = Stopped
        }

        Task Restart();
    }
}
