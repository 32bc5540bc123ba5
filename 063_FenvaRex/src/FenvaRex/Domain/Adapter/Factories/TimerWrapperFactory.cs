using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Adapter.Factories
{
    [SingleInstanceIoCRegistration]
    public class TimerWrapperFactory : ITimerWrapperFactory
    {
        private readonly Dictionary<string, Task> _pendingSamples = new Dictionary<string, Task>();

        public ITimerWrapper Create(double interval) => new TimerWrapper(interval);

        public ITimerWrapper CreateRepeatTimer(TimeSpan interval) => new TimerWrapper(interval.TotalMilliseconds);

        /// <summary>
        /// Runs <paramref name="action"/> once, <paramref name="milliseconds"/> after the first call for <paramref name="key"/>;
        /// calls for the same key while that run waits get the same task.
        /// </summary>
        public Task Sample(Func<Task> action, string key, int milliseconds)
        {
            lock (_pendingSamples)
            {
                if (_pendingSamples.TryGetValue(key, out var pending))
                {
                    return pending;
                }

                var sample = RunSample(action, key, milliseconds);
                if (!sample.IsCompleted)
                {
                    _pendingSamples[key] = sample;
                }

                return sample;
            }
        }

        private async Task RunSample(Func<Task> action, string key, int milliseconds)
        {
            await Task.Delay(milliseconds).ConfigureAwait(false);
            lock (_pendingSamples)
            {
                _pendingSamples.Remove(key);
            }

            await action().ConfigureAwait(false);
        }
    }
}
