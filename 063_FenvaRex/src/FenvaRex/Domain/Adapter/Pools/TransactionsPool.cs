/*
 * Holds transaction items per trading account, loads them through subclass hooks with retries, and
 * keeps them current through a Lightstreamer listener that it starts on first use. Operations run
 * through the class's own ExecuteSafe overloads, which first ensure initialization (start
 * listening, then InitializeItems) and then run inside the base class's ExecuteSafe. Ids of
 * enqueued streaming updates stay pending until the listener marks them applied or a full reload
 * succeeds, and EnsureUpToDateAsync reloads while any are pending. Each initialization attempt is
 * announced to subscribers as a Started event followed by a Stopped event.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Pools.LightstreamerListeners.Interfaces;
using FenvaRex.Domain.Adapter.Pools.LightstreamerListeners.Interfaces.Listeners;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Shared.Abstractions.Pools.Abstractions;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;

namespace FenvaRex.Domain.Adapter.Pools
{
    public abstract class TransactionsPool<T> : TasksSafeOperator, ITransactionsPool, ITransactionsPoolInteractor<T>, IGet<T>
    {
        private readonly ITransactionPoolLSUpdatesListener<T> _lightstreamerUpdatesListener;
        private readonly ITryAgainService _tryAgainService;
        /// <summary>
        /// Used as a concurrent set of update ids that have been enqueued but not yet applied; the
        /// bool value is not read.
        /// </summary>
        private readonly ConcurrentDictionary<string, bool> _pendingUpdates = new ConcurrentDictionary<string, bool>();
        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        private readonly Subject<IRestartablePool.Event> _events = new Subject<IRestartablePool.Event>();
        /// <summary>
        /// Set only after InitializeItems completes without throwing.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Holds the result of the last ReplaceItems call, and is cleared by Restart.
        /// </summary>
        private bool _isUpToDate;

        protected TransactionsPool(ITransactionPoolLSUpdatesListener<T> lightstreamerUpdatesListener, ITryAgainService tryAgainService)
        {
            _lightstreamerUpdatesListener = lightstreamerUpdatesListener;
            _tryAgainService = tryAgainService;
        }

        public event EventHandler ItemsUpdated;

        public event EventHandler IncomingDataAvailable;

        /// <summary>
        /// Keyed by trading account id. AddItem and RemoveItem swap in a new list instead of
        /// mutating the current one.
        /// </summary>
        public IDictionary<int, IList<T>> Items { get; } = new ConcurrentDictionary<int, IList<T>>();

        protected CancellationToken CancellationToken => _cancellationTokenSource.Token;

        /// <summary>
        /// Uses base.ExecuteSafe directly. Before initialization, Refresh only initializes;
        /// afterwards it forces a reload of all accounts.
        /// </summary>
        public Task Refresh() => base.ExecuteSafe(() => _initialized ? LoadItemsForAllTradingAccounts(true) : EnsureInitialized());

        /// <summary>
        /// Clears items and the up-to-date flag. If the pool was initialized, it initializes again,
        /// which restarts the listener and reloads; otherwise initialization waits for the next
        /// operation.
        /// </summary>
        public Task Restart() => base.ExecuteSafe(() =>
        {
            Items.Clear();
            _isUpToDate = false;
            if (!_initialized)
                return Task.CompletedTask;

            _initialized = false;
            return EnsureInitialized();
        });

        /// <summary>
        /// Goes through the initializing ExecuteSafe, so a first call initializes and then reloads,
        /// because _isUpToDate starts false. It returns whether the last ReplaceItems accepted the
        /// data.
        /// </summary>
        public Task<bool> EnsureUpToDateAsync() => ExecuteSafe(async () =>
        {
            if (!_isUpToDate || !_pendingUpdates.IsEmpty)
                await LoadItemsForAllTradingAccounts(true);

            return _isUpToDate;
        });

        /// <summary>
        /// Returns the first item of whichever account the dictionary enumerates first, or the
        /// default value when there are no items.
        /// </summary>
        public Task<T> Get() => ExecuteSafe(() => Items.Values.SelectMany(x => x).FirstOrDefault());

        public void AddItem(int tradingAccountId, T item)
        {
            // A missing or null entry starts a new list. For example, adding to account 7 with no
            // entry yields a one-item list.
            Items.TryGetValue(tradingAccountId, out var items);
            Items[tradingAccountId] = (items ?? Enumerable.Empty<T>()).Append(item).ToList();
        }

        public void RemoveItem(int tradingAccountId, T item)
        {
            if (Items.TryGetValue(tradingAccountId, out var items) && items != null)
                Items[tradingAccountId] = items.Where(x => !Equals(x, item)).ToList();
        }

        /// <summary>
        /// Ignored until the pool is initialized. Afterwards it forces a reload of the given
        /// accounts, or of all accounts when the list is null.
        /// </summary>
        public Task ForceUpdateItems(IList<int> tradingAccountIds) =>
            base.ExecuteSafe(() => _initialized ? UpdateItems(tradingAccountIds, true) : Task.CompletedTask);

        /// <summary>
        /// These explicit members route to the protected virtual methods, so subclasses can change
        /// the behaviour.
        /// </summary>
        void ITransactionsPoolInteractor<T>.LightstreamerUpdateEnqueued(string id) => LightstreamerUpdateEnqueued(id);

        void ITransactionsPoolInteractor<T>.SetOrderAsUpdated(string orderId) => SetOrderAsUpdated(orderId);

        public void NotifyItemsUpdated() => ItemsUpdated?.Invoke(this, EventArgs.Empty);

        public IDisposable Subscribe(IObserver<IRestartablePool.Event> observer) => _events.Subscribe(observer);

        protected abstract Task InitializeItems();

        protected abstract Task<IDictionary<int, IList<T>>> GetItems(IList<int> tradingAccountIds);

        protected abstract bool ReplaceItems(IDictionary<int, IList<T>> newItems);

        /// <summary>
        /// These overloads hide the base ones, so an unqualified ExecuteSafe call ensures
        /// initialization first; calls written as base.ExecuteSafe skip that step.
        /// </summary>
        protected new Task<TResult> ExecuteSafe<TResult>(Func<Task<TResult>> operation) => ExecuteInitialized(operation);

        protected Task<TResult> ExecuteSafe<TResult>(Func<TResult> operation) => ExecuteInitialized(() => Task.FromResult(operation()));

        /// <summary>
        /// Wraps a non-generic operation as Task&lt;bool&gt; so it can reuse the generic path.
        /// </summary>
        protected new Task ExecuteSafe(Func<Task> operation) => ExecuteInitialized(async () =>
        {
            await operation();
            return true;
        });

        protected Task LoadItemsForAllTradingAccounts(bool isForcingUpdate) => UpdateItems(null, isForcingUpdate);

        protected async Task UpdateItems(IList<int> tradingAccountIds, bool isForcingUpdate)
        {
            // Non-forced calls skip the reload while the pool is up to date.
            if (!isForcingUpdate && _isUpToDate)
                return;

            // The fetch goes through the retry service and uses this pool's cancellation token.
            var newItems = await _tryAgainService.ExecuteWithRetryAsync(_ => GetItems(tradingAccountIds), CancellationToken);
            // If ReplaceItems rejects the data, the pool stays stale, pending ids remain, and no
            // notification is raised.
            _isUpToDate = ReplaceItems(newItems);
            if (!_isUpToDate)
                return;

            // Only a successful reload of all accounts (null ids) clears the pending ids; a
            // partial reload leaves them.
            if (tradingAccountIds == null)
                _pendingUpdates.Clear();

            NotifyItemsUpdated();
        }

        protected virtual void LightstreamerUpdateEnqueued(string id)
        {
            // A null id is not recorded, but it still raises IncomingDataAvailable.
            if (id != null)
                _pendingUpdates[id] = true;

            IncomingDataAvailable?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void SetOrderAsUpdated(string orderId)
        {
            if (orderId != null)
                _pendingUpdates.TryRemove(orderId, out _);
        }

        /// <summary>
        /// The operation runs only after EnsureInitialized returns without throwing, within the
        /// same base ExecuteSafe call.
        /// </summary>
        private Task<TResult> ExecuteInitialized<TResult>(Func<Task<TResult>> operation) => base.ExecuteSafe(async () =>
        {
            await EnsureInitialized();
            return await operation();
        });

        private async Task EnsureInitialized()
        {
            // Returns at once once initialized. Otherwise the listener is started before loading,
            // so updates arriving during InitializeItems are already applied to the pool.
            if (_initialized)
                return;

            _events.OnNext(IRestartablePool.Event.Started);
            try
            {
                _lightstreamerUpdatesListener.StartListening(this);
                await InitializeItems();
                // Set only on success. If InitializeItems throws, the next operation tries again,
                // and StartListening first stops the earlier registration.
                _initialized = true;
            }
            finally
            {
                // Stopped is published whether initialization succeeded or threw.
                _events.OnNext(IRestartablePool.Event.Stopped);
            }
        }
    }
}
