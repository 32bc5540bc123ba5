/*
 * Tracks orders waiting for an update, mapping each order id string to a TaskCompletionSource. A
 * transaction counts through up to three ids: its own, its limit order's and its stop order's.
 * Callers register these ids, test whether any is pending, or await them. A wait completes with
 * true when a subclass marks the order updated, and is cancelled when the pending list is cleared.
 * Each enqueued Lightstreamer update also registers its id before the base class handles it.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Pools;
using FenvaRex.Domain.Adapter.Pools.LightstreamerListeners.Interfaces.Listeners;
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;

namespace SOLRIRO.Portfolio.Application.Pools
{
    public abstract class ActiveTransactionsPool<T> : TransactionsPool<T>, IActiveTransactionsPool
    {
        /// <summary>
        /// Entries are removed when completed or cancelled, so present keys mean pending ids.
        /// </summary>
        private readonly ConcurrentDictionary<string, TaskCompletionSource<bool>> _ordersDuringUpdate = new ConcurrentDictionary<string, TaskCompletionSource<bool>>();

        protected ActiveTransactionsPool(ITransactionPoolLSUpdatesListener<T> lightstreamerUpdatesListener,
            IUserRepository userRepository,
            ITryAgainService tryAgainService)         
            : base(lightstreamerUpdatesListener,
                tryAgainService)            
        {
            UserRepository = userRepository;
        }

        protected IUserRepository UserRepository { get; }

        /// <summary>
        /// A null transaction or a missing limit or stop order yields null ids, which are skipped.
        /// </summary>
        public void SetOrderNeedsUpdate(ITransactionResultBase transactionResultBase)
        {
            ReplaceWaitingTaskForOrderThatNeedsUpdateIfNeeded(transactionResultBase?.OrderId.ToString());
            ReplaceWaitingTaskForOrderThatNeedsUpdateIfNeeded(transactionResultBase?.LimitOrder?.OrderId.ToString());
            ReplaceWaitingTaskForOrderThatNeedsUpdateIfNeeded(transactionResultBase?.StopOrder?.OrderId.ToString());
        }

        public bool IsOrderWaitingForUpdate(ITransactionResultBase transactionResultBase)
        {
            return IsOrderWaitingForUpdate(transactionResultBase?.OrderId.ToString())
                   || IsOrderWaitingForUpdate(transactionResultBase?.LimitOrder?.OrderId.ToString())
                   || IsOrderWaitingForUpdate(transactionResultBase?.StopOrder?.OrderId.ToString());
        }

        /// <summary>
        /// Ids without an entry give completed tasks. If the list is cleared while waiting, the
        /// cancelled tasks make this await throw TaskCanceledException.
        /// </summary>
        public async Task WaitForOrderUpdate(ITransactionResultBase transactionResultBase)
        {
            await Task.WhenAll(
                WaitForOrderUpdate(transactionResultBase?.OrderId.ToString()),
                WaitForOrderUpdate(transactionResultBase?.LimitOrder?.OrderId.ToString()),
                WaitForOrderUpdate(transactionResultBase?.StopOrder?.OrderId.ToString()));
        }

        /// <summary>
        /// The id is registered before the base handles the update, so a waiter can see it as
        /// pending first.
        /// </summary>
        protected override void LightstreamerUpdateEnqueued(string id)
        {
            ReplaceWaitingTaskForOrderThatNeedsUpdateIfNeeded(id);

            base.LightstreamerUpdateEnqueued(id);
        }

        protected void ClearListOfOrdersThatNeedUpdate()
        {
            // ConcurrentDictionary allows removing while enumerating. TryRemove keeps an entry
            // that another thread already removed from being cancelled twice.
            foreach ((string key, _) in _ordersDuringUpdate)
            {
                if (_ordersDuringUpdate.TryRemove(key, out TaskCompletionSource<bool> value))
                    value?.TrySetCanceled();
            }
        }

        /// <summary>
        /// Expects a non-null transaction; only the limit and stop orders are null-checked.
        /// </summary>
        protected void SetOrdersAsUpdated(ITransactionResultBase transaction)
        {
            SetOrderAsUpdated(transaction.OrderId.ToString());
            SetOrderAsUpdated(transaction.LimitOrder?.OrderId.ToString());
            SetOrderAsUpdated(transaction.StopOrder?.OrderId.ToString());
        }

        protected override void SetOrderAsUpdated(string orderId)
        {
            // Ids that are null or not pending are ignored.
            if (orderId == null || !_ordersDuringUpdate.TryGetValue(orderId, out var task))
                return;

            _ordersDuringUpdate.TryRemove(orderId, out _);
            task?.TrySetResult(true);
        }

        /// <summary>
        /// A pending, uncompleted source is kept so existing waiters stay attached. For example, a
        /// second call for id 42 reuses the same source, and only a completed or null entry is
        /// replaced.
        /// </summary>
        private void ReplaceWaitingTaskForOrderThatNeedsUpdateIfNeeded(string orderId)
        {
            if (orderId.IsNullOrEmpty())
                return;

            if (_ordersDuringUpdate.TryGetValue(orderId, out var task) && task?.Task.IsCompleted == false)
                return;

            _ordersDuringUpdate[orderId] = new TaskCompletionSource<bool>();
        }

        private bool IsOrderWaitingForUpdate(string orderId)
        {
            if (orderId.IsNullOrEmpty())
                return false;

            return _ordersDuringUpdate.ContainsKey(orderId);
        }

        /// <summary>
        /// Unknown or empty ids return a completed task, so callers never block on them.
        /// </summary>
        private Task WaitForOrderUpdate(string orderId)
        {
            if (!orderId.IsNullOrEmpty() && _ordersDuringUpdate.TryGetValue(orderId, out var task) && task != null)
                return task.Task;

            return Task.CompletedTask;
        }
    }
}
