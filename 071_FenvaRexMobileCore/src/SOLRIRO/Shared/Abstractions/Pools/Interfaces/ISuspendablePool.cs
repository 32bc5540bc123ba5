/*
 * Contract for pausing and resuming a pool's activity.
 */
namespace SOLRIRO.Shared.Abstractions.Pools.Interfaces
{
    public interface ISuspendablePool
    {
        void Suspend();

        void Continue();
    }
}
