/*
 * Runs an action once after a delay on an Rx scheduler. Each Run restarts the countdown and Cancel
 * drops it. A lock keeps the swap of the pending timer consistent across threads.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;

namespace FenvaRex.Domain.Adapter.Timers
{
    public class DelayedAction : IDelayedAction
    {
        private readonly TimeSpan _delay;
        private readonly Action _action;
        private readonly IScheduler _scheduler;
        private readonly object _lock = new object();
        private IDisposable _pending;

        public DelayedAction(TimeSpan delay, Action action, IScheduler scheduler = null)
        {
            _delay = delay;
            _action = action ?? throw new ArgumentNullException(nameof(action));
            // With no scheduler given, the Rx default scheduler is used.
            _scheduler = scheduler ?? Scheduler.Default;
        }

        public void Run()
        {
            lock (_lock)
            {
                // Disposing the previous timer means repeated Run calls within the delay fire the
                // action once, one delay after the last call.
                _pending?.Dispose();
                _pending = Observable.Timer(_delay, _scheduler).Subscribe(_ => _action());
            }
        }

        public void Cancel()
        {
            lock (_lock)
            {
                _pending?.Dispose();
                _pending = null;
            }
        }
    }
}
