/*
 * Supplies DelayedAction instances through IReactiveTimersFactory as a single registered instance.
 * Each call builds a new action on the default scheduler.
 */
using System;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Timers;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Adapter.Factories
{
    [SingleInstanceIoCRegistration]
    public class ReactiveTimersFactory : IReactiveTimersFactory
    {
        public IDelayedAction CreateDelayedAction(TimeSpan delay, Action action) => new DelayedAction(delay, action);
    }
}
