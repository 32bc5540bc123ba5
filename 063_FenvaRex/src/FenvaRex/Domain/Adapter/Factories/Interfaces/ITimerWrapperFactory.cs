/*
 * Declares a factory for timer wrappers, built from a numeric interval or as repeating timers,
 * plus a keyed Sample call for async actions.
 */
using System;
using System.Threading.Tasks;
using SOLRIRO.Shared.Abstractions.Timers;

namespace FenvaRex.Domain.Adapter.Factories.Interfaces
{
    public interface ITimerWrapperFactory
    {
        ITimerWrapper Create(double interval);
        ITimerWrapper CreateRepeatTimer(TimeSpan interval);
        Task Sample(Func<Task> action, string key, int milliseconds);
    }
}
