/*
 * Base for a pool holding a single value. Its lifecycle operations and reads are serialized
 * through the inherited semaphore, and subclasses implement the abstract hooks, which run with
 * that lock held. Initialization happens once until Clear resets it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;

namespace SOLRIRO.Shared.Abstractions.Pools.Abstractions
{
    public abstract class Pool<T> : TasksSafeOperator, IPool, IGet<T>
    {
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        public bool Initialized { get; private set; }

        protected CancellationToken CancellationToken => _cancellationTokenSource.Token;

        public Task Initialize() => ExecuteSafe(async () =>
        {
            if (Initialized)
            {
                return;
            }

            await InitializeSafe().ConfigureAwait(false);
            Initialized = true;
        });

        public Task Refresh() => ExecuteSafe(RefreshSafe);

        public Task<T> Get() => ExecuteSafe(GetSafe);

        public Task Clear()
        {
            // Cancels before queueing for the lock. A running hook that observes CancellationToken
            // can then stop early and release the lock instead of delaying the clear.
            _cancellationTokenSource.Cancel();
            return ExecuteSafe(async () =>
            {
                await ClearSafe().ConfigureAwait(false);
                Initialized = false;
                // A fresh source is installed inside the lock, so operations after the clear get
                // an uncancelled token.
                _cancellationTokenSource.Dispose();
                _cancellationTokenSource = new CancellationTokenSource();
            });
        }


        protected abstract Task InitializeSafe();

        protected abstract Task RefreshSafe();

        protected abstract Task<T> GetSafe();

        protected abstract Task ClearSafe();
    }
}
