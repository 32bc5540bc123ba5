/*
 * Asks whether an entity counts as subscription-equivalent; contravariant in T.
 */
namespace FenvaRex.Domain.Interfaces;

public interface ISubscriptionEquivalentComparer<in T>
{
    bool IsSubscriptionEquivalent(T entity);
}
