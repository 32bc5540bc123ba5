/*
 * Base for guarded actions. RunGuarded can serialize runs with a one-slot semaphore, starts a long
 * operation if needed, and runs the work through ExceptionGuard with the given cleanup, on a
 * background thread when ShouldRunOnBackgroundThread is set.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure;

namespace FenvaRex.Mobile.Core.Actions.Base
{
    public abstract class GuardedActionBase : ExecutionContextHolderBase
    {
        private readonly SemaphoreSlim _oneAtATime = new(1, 1);

        protected virtual bool ShouldRunOnBackgroundThread => false;

        protected virtual bool AllowConcurrentExecutions => true;

        protected async Task<TResult> RunGuarded<TResult>(Func<CancellationToken, Task<TResult>> execute, Func<Task> @finally,
            CancellationToken cancellationToken)
        {
            // When concurrency is disallowed, a second call waits until the first releases the
            // slot; this wait does not observe the caller's token.
            var alone = !AllowConcurrentExecutions;
            if (alone)
                await _oneAtATime.WaitAsync();

            TResult result = default;
            try
            {
                StartLongOperationIfNeeded();
                await ExceptionGuard.Guard(this, async () =>
                {
                    result = ShouldRunOnBackgroundThread
                        ? await Task.Run(() => execute(cancellationToken), cancellationToken)
                        : await execute(cancellationToken);
                }, @finally, RetrieveActionSource());
            }
            finally
            {
                // Releasing in finally frees the slot even when the guarded work throws.
                if (alone)
                    _oneAtATime.Release();
            }

            // If the work never assigns result, the default for TResult is returned.
            return result;
        }
    }
}
