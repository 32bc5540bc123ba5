/*
 * Disposable abstraction over a System.Timers timer: start, stop, reset mode and elapsed event.
 */
using System;
using System.Timers;

namespace SOLRIRO.Shared.Abstractions.Timers
{
    public interface ITimerWrapper : IDisposable
    {
        event ElapsedEventHandler Elapsed;

        bool Enabled { get; set; }

        bool AutoReset { get; set; }

        void Start();

        void Stop();
    }
}
