/*
 * Pairs an entity of any type with an IMarket; both are fixed at construction and exposed
 * read-only.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Adapter.Outputs
{
    public class EntityWithMarket<T>
    {
        public EntityWithMarket(T entity, IMarket market)
        {
            Entity = entity;
            Market = market;
        }

        public T Entity { get; }

        public IMarket Market { get; }
    }
}
