/*
 * Debounces actions by key. Each Throttle call cancels the pending run for that key, stores a new
 * cancellation source, and starts a task that waits 300 ms before running the action. Only the
 * last call in a burst runs: calls at 0 and 200 ms leave just the second, which runs at about 500
 * ms. Every dictionary access locks on the dictionary itself.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Common.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Common
{
    public class ThrottlingAction : IThrottlingAction
    {
        private static readonly TimeSpan Interval = TimeSpan.FromMilliseconds(300);
        private readonly ITaskFactory _taskFactory;
        private readonly Dictionary<string, CancellationTokenSource> _pending = new Dictionary<string, CancellationTokenSource>();

        public ThrottlingAction(ITaskFactory taskFactory)
        {
            _taskFactory = taskFactory;
        }

        public void Throttle(string key, Action action)
        {
            var source = new CancellationTokenSource();
            lock (_pending)
            {
                if (_pending.TryGetValue(key, out var previous)) previous.Cancel();
                _pending[key] = source;
            }
            _taskFactory.CreateAndRun(() => RunAfterInterval(key, source, action));
        }

        /// <summary>
        /// A null sender gives an empty prefix, so the key is a colon followed by the name. Senders
        /// with equal hash codes share a key.
        /// </summary>
        public string GenerateStandardKey(object sender, string name) => $"{sender?.GetHashCode()}:{name}";

        public void Dispose()
        {
            lock (_pending)
            {
                foreach (var source in _pending.Values) source.Cancel();
                _pending.Clear();
            }
        }

        private async Task RunAfterInterval(string key, CancellationTokenSource source, Action action)
        {
            try
            {
                await _taskFactory.Delay(Interval, source.Token);
            }
            catch (OperationCanceledException)
            {
                return;
            }
            lock (_pending)
            {
                // This check happens under the lock. If a newer Throttle cancelled this source
                // just after the delay ended, the newer entry is kept, because Remove would
                // otherwise delete it.
                if (source.IsCancellationRequested) return;
                _pending.Remove(key);
            }
            // The action runs outside the lock, on the task that the task factory started.
            action();
        }
    }
}
