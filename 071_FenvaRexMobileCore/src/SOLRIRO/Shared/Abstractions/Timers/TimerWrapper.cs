/*
 * Wraps a System.Timers.Timer and forwards each member to it unchanged.
 */
using System.Timers;
using Timer = System.Timers.Timer;

namespace SOLRIRO.Shared.Abstractions.Timers
{
    public class TimerWrapper : ITimerWrapper
    {
        private readonly System.Timers.Timer _timer;

        public TimerWrapper(double intervalMilliseconds, bool autoReset = true)
        {
            // The timer starts disabled and fires nothing until Start is called or Enabled is set
            // to true. With AutoReset false, it fires once per start.
            _timer = new System.Timers.Timer(intervalMilliseconds) { AutoReset = autoReset };
        }

        /// <summary>
        /// Handlers attach directly to the timer. With no synchronizing object set, they run on
        /// thread-pool threads rather than the caller's thread.
        /// </summary>
        public event ElapsedEventHandler Elapsed
        {
            add => _timer.Elapsed += value;
            remove => _timer.Elapsed -= value;
        }

        public bool Enabled
        {
            get => _timer.Enabled;
            set => _timer.Enabled = value;
        }

        public bool AutoReset
        {
            get => _timer.AutoReset;
            set => _timer.AutoReset = value;
        }

        public void Start() => _timer.Start();

        public void Stop() => _timer.Stop();

        public void Dispose() => _timer.Dispose();
    }
}
