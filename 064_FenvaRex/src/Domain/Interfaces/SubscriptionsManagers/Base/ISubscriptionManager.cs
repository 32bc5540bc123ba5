/*
 * Declares paired subscribe and unsubscribe calls; contravariant in the entity type.
 */
namespace FenvaRex.Domain.Interfaces.SubscriptionsManagers.Base
{
    public interface ISubscriptionManager<in TEntity>
    {
        void Subscribe(TEntity entity);

        void Unsubscribe(TEntity entity);
    }
}
