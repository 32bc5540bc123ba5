/*
 * Pool that can restart and notifies observers when a load starts and stops.
 */
using System;
using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Pools.Interfaces
{
    public interface IRestartablePool : IPool, ITasksSafeOperator, IObservable<IRestartablePool.Event>
    {
        enum Event
        {
            Started,
            Stopped,
            /// <summary>
            /// The aliases reuse the two underlying values: Start and Reset equal Started, and
            /// Restart and Initialized equal Stopped.
            /// </summary>
            Start = Started,
            Reset = Started,
            Restart = Stopped,
            Initialized = Stopped
        }

        Task Restart();
    }
}
