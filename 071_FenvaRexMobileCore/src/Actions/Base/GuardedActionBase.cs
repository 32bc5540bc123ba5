using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure;

namespace FenvaRex.Mobile.Core.Actions.Base;

/// <summary>Runs an action's body through the exception guard: optional background thread, no overlapping runs when
/// <see cref="AllowConcurrentExecutions"/> is false, long-operation messages, and a Finally step that always runs.</summary>
public abstract class GuardedActionBase : ExecutionContextHolderBase
{
    private int _runningExecutions;

    protected virtual bool ShouldRunOnBackgroundThread => false;

    protected virtual bool AllowConcurrentExecutions => true;

    protected async Task<TResult> RunGuarded<TResult>(Func<CancellationToken, Task<TResult>> execute, Func<Task> @finally,
        CancellationToken cancellationToken)
    {
        if (Interlocked.Increment(ref _runningExecutions) > 1 && !AllowConcurrentExecutions)
        {
            Interlocked.Decrement(ref _runningExecutions);
            return default;
        }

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
            Interlocked.Decrement(ref _runningExecutions);
        }

        return result;
    }
}
