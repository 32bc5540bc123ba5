using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure;

namespace FenvaRex.Mobile.Core.Commands.Base;

/// <summary>Runs a built command's body through the exception guard, with long-operation messages and a Finally step.</summary>
public abstract class AsyncGuardedCommandBuilderBase : ExecutionContextHolderBase
{
    /// <summary>The object handed to the context exception handlers before each run (the data context, if any).</summary>
    protected virtual object ExceptionHandlersContext => null;

    protected virtual void AssignContextToExceptionHandlers(object context) => ExceptionGuard.SetContext(context);

    /// <summary>Actions run once the current command run has finished (after <see cref="Finally"/>).</summary>
    protected Queue<Action> InvokeAfterCommandExecutedTaskQueue { get; } = new();

    protected virtual void Finally() => FinishLongOperationIfStarted();

    protected bool CanExecuteAttached() =>
        !ExecutionContext.TryRetrieve<Func<bool>>(ExecutionContextKeys.CanExecute, out var canExecute) || canExecute();

    protected Task RunGuarded(Func<CancellationToken, Task> execute, CancellationToken cancellationToken)
    {
        if (ExceptionHandlersContext is { } context)
        {
            AssignContextToExceptionHandlers(context);
        }

        StartLongOperationIfNeeded();

        return ExceptionGuard.Guard(this, () => execute(cancellationToken), () =>
        {
            Finally();
            while (InvokeAfterCommandExecutedTaskQueue.TryDequeue(out var action))
            {
                action();
            }

            return Task.CompletedTask;
        }, RetrieveActionSource());
    }
}
