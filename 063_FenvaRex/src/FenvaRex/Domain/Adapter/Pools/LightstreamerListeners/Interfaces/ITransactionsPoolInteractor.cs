/*
 * Contract through which a Lightstreamer listener drives a pool. It covers items keyed by trading
 * account id, adding and removing items, forced reloads, tracking of pending update ids, and
 * update notification.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FenvaRex.Domain.Adapter.Pools.LightstreamerListeners.Interfaces
{
    public interface ITransactionsPoolInteractor<T>
    {
        IDictionary<int, IList<T>> Items { get; }

        void AddItem(int tradingAccountId, T item);

        void RemoveItem(int tradingAccountId, T item);

        Task ForceUpdateItems(IList<int> tradingAccountIds);

        void LightstreamerUpdateEnqueued(string id);

        void SetOrderAsUpdated(string orderId);

        void NotifyItemsUpdated();
    }
}
