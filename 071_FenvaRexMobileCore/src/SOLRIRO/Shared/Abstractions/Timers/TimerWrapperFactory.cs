/*
 * Creates auto-resetting timer wrappers and throttles async actions by key. Sample delays an
 * action, and every call with the same key during that delay shares the one pending run. Access to
 * the pending runs is guarded by locking the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Factories.Interfaces;

namespace SOLRIRO.Shared.Abstractions.Timers
{
    public class TimerWrapperFactory : ITimerWrapperFactory
    {
        private readonly Dictionary<string, Task> _samples = new Dictionary<string, Task>();

        public ITimerWrapper Create(double intervalMilliseconds) => new TimerWrapper(intervalMilliseconds);

        public ITimerWrapper CreateRepeatTimer(TimeSpan interval) => new TimerWrapper(interval.TotalMilliseconds, true);

        public Task Sample(Func<Task> action, string key, int delayMilliseconds)
        {
            lock (_samples)
            {
                // A call during the delay gets the pending task, and its own action is dropped.
                // For example, three calls within 500 ms with a delay of 500 run only the first
                // action.
                if (_samples.TryGetValue(key, out var pending))
                {
                    return pending;
                }

                var sample = RunSample(action, key, delayMilliseconds);
                // Only an incomplete task is stored, so a run that has already finished does not
                // keep the key occupied.
                if (!sample.IsCompleted)
                {
                    _samples[key] = sample;
                }

                return sample;
            }
        }

        private async Task RunSample(Func<Task> action, string key, int delayMilliseconds)
        {
            await Task.Delay(delayMilliseconds).ConfigureAwait(false);
            lock (_samples)
            {
                // The key is freed before the action runs, so a call made while the action is
                // running starts a new sample.
                _samples.Remove(key);
            }

            await action().ConfigureAwait(false);
        }
    }
}
