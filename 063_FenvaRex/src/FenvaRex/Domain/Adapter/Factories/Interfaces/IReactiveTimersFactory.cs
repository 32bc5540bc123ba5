/*
 * Declares a factory that builds a delayed action from a delay and a callback.
 */
using System;
using FenvaRex.Domain.Adapter.Timers;

namespace FenvaRex.Domain.Adapter.Factories.Interfaces
{
    public interface IReactiveTimersFactory
    {
        IDelayedAction CreateDelayedAction(TimeSpan delay, Action action);
    }
}
