/*
 * Marker interface with no members for pending transactions.
 */
namespace SOLRIRO.Shared.Abstractions.Pools.Abstractions
{
    public interface IPendingTransaction
    {
    }
}
