namespace SOLRIRO.Shared.Abstractions.Pools.Abstractions
{
    /// <summary>A transaction that a pool holds while it is not yet confirmed.</summary>
    public interface IPendingTransaction
    {
    }
}
