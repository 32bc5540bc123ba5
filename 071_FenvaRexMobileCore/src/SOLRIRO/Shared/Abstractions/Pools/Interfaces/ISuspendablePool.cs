namespace SOLRIRO.Shared.Abstractions.Pools.Interfaces
{
    /// <summary>
    /// Pool whose background refreshing can be paused and resumed.
    /// </summary>
    public interface ISuspendablePool
    {
        void Suspend();

        void Continue();
    }
}
