using System;
using System.Timers;

namespace FenvaRex.Domain.Adapter.Factories.Interfaces
{
    public interface ITimerWrapper : IDisposable
    {
        event ElapsedEventHandler Elapsed;
        bool AutoReset { get; set; }
        bool Enabled { get; set; }
        void Start();
        void Stop();
    }
}
