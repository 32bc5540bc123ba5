/*
 * Runs an async function at most once per interval: a call waits out whatever remains of the
 * interval since the last run, then invokes the function. While a run is scheduled, further calls
 * share its task instead of queueing more runs. The lock guards the pending task, the flag, the
 * token source and the last-run time, which Throttle, Cancel and the scheduled run all touch.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Factories.Interfaces;

namespace FenvaRex.Domain.Adapter.Common
{
    public class FunctionThrottler
    {
        private readonly ITaskFactory _taskFactory;
        private readonly Func<Task> _function;
        private readonly TimeSpan _interval;
        private readonly object _lock = new object();
        private DateTime _lastRunUtc = DateTime.MinValue;
        private CancellationTokenSource _cancellationTokenSource;
        private Task _pending;
        private bool _isPending;

        public FunctionThrottler(ITaskFactory taskFactory, Func<Task> function, TimeSpan interval)
        {
            _taskFactory = taskFactory;
            _function = function;
            _interval = interval;
        }

        public Task Throttle()
        {
            lock (_lock)
            {
                if (_pending != null)
                {
                    return _pending;
                }

                _cancellationTokenSource ??= new CancellationTokenSource();
                var token = _cancellationTokenSource.Token;
                var elapsed = DateTime.UtcNow - _lastRunUtc;
                // With a 1 s interval and the last run 0.3 s ago, the wait is 0.7 s. The first
                // call, measured from DateTime.MinValue, waits nothing.
                var wait = elapsed < _interval ? _interval - elapsed : TimeSpan.Zero;
                _isPending = true;
                var run = _taskFactory.CreateAndRun(() => RunAfter(wait, token));
                // The run may already have passed its lock block and cleared the flag, as when it
                // runs inline on this thread where the lock is re-entrant. In that case its
                // finished task is not kept as pending.
                _pending = _isPending ? run : null;
                return run;
            }
        }

        public void Cancel()
        {
            lock (_lock)
            {
                _cancellationTokenSource?.Cancel();
                _cancellationTokenSource = null;
                _pending = null;
                _isPending = false;
            }
        }

        private async Task RunAfter(TimeSpan wait, CancellationToken token)
        {
            if (wait > TimeSpan.Zero)
            {
                try
                {
                    await _taskFactory.Delay(wait, token);
                }
                catch (OperationCanceledException)
                {
                    return;
                }
            }

            lock (_lock)
            {
                if (token.IsCancellationRequested)
                {
                    return;
                }

                // Pending is cleared before the function runs, so a call made during the function
                // schedules a new run that waits nearly a full interval.
                _pending = null;
                _isPending = false;
                _lastRunUtc = DateTime.UtcNow;
            }

            await _function();
        }
    }
}
