using System.Collections.Generic;
using System.Threading.Tasks;

namespace FenvaRex.Domain.Adapter.Pools.LightstreamerListeners.Interfaces
{
    /// <summary>What a pool's Lightstreamer listener may do with the pool's items.</summary>
    public interface ITransactionsPoolInteractor<T>
    {
        /// <summary>Items per trading account id.</summary>
        IDictionary<int, IList<T>> Items { get; }

        void AddItem(int tradingAccountId, T item);

        void RemoveItem(int tradingAccountId, T item);

        /// <summary>Loads the items of the given trading accounts again (all accounts when null).</summary>
        Task ForceUpdateItems(IList<int> tradingAccountIds);

        void LightstreamerUpdateEnqueued(string id);

        void SetOrderAsUpdated(string orderId);

        void NotifyItemsUpdated();
    }
}
