using System;
using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Timers
{
    public interface ITimerWrapperFactory
    {
        ITimerWrapper Create(double intervalMilliseconds);

        ITimerWrapper CreateRepeatTimer(TimeSpan interval);

        /// <summary>
        /// Runs <paramref name="action"/> once <paramref name="delayMilliseconds"/> after the first call for <paramref name="key"/>;
        /// calls for the same key while it waits join that run.
        /// </summary>
        Task Sample(Func<Task> action, string key, int delayMilliseconds);
    }
}
