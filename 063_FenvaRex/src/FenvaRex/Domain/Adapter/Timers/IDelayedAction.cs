/*
 * Contract for a delayed action that can be started, restarted and cancelled.
 */
namespace FenvaRex.Domain.Adapter.Timers
{
    public interface IDelayedAction
    {
        void Run();

        void Cancel();
    }
}
