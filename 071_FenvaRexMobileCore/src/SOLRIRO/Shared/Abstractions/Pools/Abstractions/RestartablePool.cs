/*
 * Base for a pool of items that loads lazily on the first read and serializes every lifecycle
 * operation and read through the inherited semaphore. Reads, Refresh and Restart first perform the
 * initial load if it has not succeeded yet. After that, Refresh calls RefreshSafe and Restart
 * reloads through RestartSafe. Each initial load and each restart is bracketed by Started and
 * Stopped events pushed to subscribers. Restart and Clear swap in a new cancellation token before
 * waiting for the lock, so work already running under the old token can stop early.
 */
using System;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Collections.Interfaces;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;

namespace SOLRIRO.Shared.Abstractions.Pools.Abstractions
{
    public abstract class RestartablePool<T> : TasksSafeOperator, IRestartablePool<T>
    {
        /// <summary>
        /// Events are raised inside the lock. An observer that blocks synchronously on another
        /// operation of this pool would wait forever.
        /// </summary>
        private readonly Subject<IRestartablePool.Event> _events = new Subject<IRestartablePool.Event>();
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        public bool Initialized { get; private set; }

        protected CancellationToken CancellationToken => _cancellationTokenSource.Token;

        public Task Initialize() => ExecuteSafe(EnsureInitialized);

        public Task Refresh() => ExecuteSafe(async () =>
        {
            // An uninitialized pool gets a full initial load instead of a refresh, so RefreshSafe
            // only runs on loaded state.
            if (!Initialized)
            {
                await EnsureInitialized().ConfigureAwait(false);
                return;
            }

            await RefreshSafe().ConfigureAwait(false);
        });

        public Task Restart()
        {
            // The token is swapped before waiting for the lock. An in-progress load sees
            // cancellation, and the restart then runs with the fresh token.
            RenewCancellationToken();
            return ExecuteSafe(async () =>
            {
                if (!Initialized)
                {
                    await EnsureInitialized().ConfigureAwait(false);
                    return;
                }

                await Load(RestartSafe).ConfigureAwait(false);
            });
        }

        public Task Clear()
        {
            RenewCancellationToken();
            return ExecuteSafe(async () =>
            {
                await ClearSafe().ConfigureAwait(false);
                // Clearing raises no events. The next read or Refresh triggers a new initial load.
                Initialized = false;
            });
        }

        public Task<IReadOnlyObservableCollection<T>> GetAll() => GetInitialized(GetAllSafe);

        public Task<IReadOnlyObservableCollection<T>> GetAllBy(Predicate<T> filter) => GetInitialized(() => GetAllBySafe(filter));

        public Task<int> GetCount() => GetInitialized(GetCountSafe);

        public Task<int> GetCountBy(Predicate<T> filter) => GetInitialized(() => GetCountBySafe(filter));

        public Task<T> Get(int id) => GetInitialized(() => GetSafe(id));

        public IDisposable Subscribe(IObserver<IRestartablePool.Event> observer) => _events.Subscribe(observer);


        protected abstract Task InitializeSafe();

        protected abstract Task RefreshSafe();

        protected abstract Task RestartSafe();

        protected virtual Task ClearSafe() => Task.CompletedTask;

        protected abstract Task<IReadOnlyObservableCollection<T>> GetAllSafe();

        protected abstract Task<IReadOnlyObservableCollection<T>> GetAllBySafe(Predicate<T> filter);

        protected abstract Task<int> GetCountSafe();

        protected abstract Task<int> GetCountBySafe(Predicate<T> filter);

        protected abstract Task<T> GetSafe(int id);

        /// <summary>
        /// The initialization check and the read run in one locked section, so a Clear cannot slip
        /// in between them.
        /// </summary>
        private Task<TResult> GetInitialized<TResult>(Func<Task<TResult>> get) => ExecuteSafe(async () =>
        {
            await EnsureInitialized().ConfigureAwait(false);
            return await get().ConfigureAwait(false);
        });

        private async Task EnsureInitialized()
        {
            if (Initialized)
            {
                return;
            }

            await Load(InitializeSafe).ConfigureAwait(false);
            // Initialized is set only after the load succeeds. If InitializeSafe throws, the next
            // call tries again.
            Initialized = true;
        }

        private async Task Load(Func<Task> load)
        {
            _events.OnNext(IRestartablePool.Event.Started);
            try
            {
                await load().ConfigureAwait(false);
            }
            finally
            {
                // Each Started is followed by Stopped even when the load throws.
                _events.OnNext(IRestartablePool.Event.Stopped);
            }
        }

        private void RenewCancellationToken()
        {
            // Installs the new source atomically and then cancels the one it replaced.
            Interlocked.Exchange(ref _cancellationTokenSource, new CancellationTokenSource()).Cancel();
        }
    }
}
