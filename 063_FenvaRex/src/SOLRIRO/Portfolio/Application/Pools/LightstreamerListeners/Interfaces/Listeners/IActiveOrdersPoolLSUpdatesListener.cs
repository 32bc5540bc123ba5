/*
 * Adds no members and fixes the transaction-pool updates listener contract to IOrder items.
 */
using FenvaRex.Domain.Adapter.Pools.LightstreamerListeners.Interfaces.Listeners;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Portfolio.Application.Pools.LightstreamerListeners.Interfaces.Listeners
{
    public interface IActiveOrdersPoolLSUpdatesListener : ITransactionPoolLSUpdatesListener<IOrder>
    {
    }
}
