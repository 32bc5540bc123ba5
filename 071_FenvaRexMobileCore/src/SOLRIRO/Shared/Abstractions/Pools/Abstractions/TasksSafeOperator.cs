/*
 * Serializes asynchronous operations with a one-slot semaphore, so only one operation per instance
 * runs at a time and the others wait their turn. The lock is not reentrant: an operation that
 * awaits ExecuteSafe on the same instance never completes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;

namespace SOLRIRO.Shared.Abstractions.Pools.Abstractions
{
    public abstract class TasksSafeOperator : ITasksSafeOperator
    {
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        public async Task ExecuteSafe(Func<Task> operation)
        {
            await _semaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                await operation().ConfigureAwait(false);
            }
            finally
            {
                // Releasing in finally frees the slot even when the operation throws. The
                // exception still reaches the caller.
                _semaphore.Release();
            }
        }

        public async Task<TResult> ExecuteSafe<TResult>(Func<Task<TResult>> operation)
        {
            await _semaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                return await operation().ConfigureAwait(false);
            }
            finally
            {
                _semaphore.Release();
            }
        }
    }
}
