/*
 * Holds the execution pipeline shared by command builders. Before each run, an optional context
 * goes to the exception handlers and a long operation may start. The work then runs under the
 * exception guard, whose completion step calls Finally and drains the queued follow-up actions.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure;

namespace FenvaRex.Mobile.Core.Commands.Base
{
    public abstract class AsyncGuardedCommandBuilderBase : ExecutionContextHolderBase
    {
        protected virtual object ExceptionHandlersContext => null;

        protected virtual void AssignContextToExceptionHandlers(object context) => ExceptionGuard.SetContext(context);

        protected Queue<Action> InvokeAfterCommandExecutedTaskQueue { get; } = new();

        protected virtual void Finally() => FinishLongOperationIfStarted();

        /// <summary>
        /// With no CanExecute function attached the command is always available; otherwise that
        /// function decides.
        /// </summary>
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
                // Queued actions run in first-in, first-out order after Finally, once per
                // execution, and the queue is empty afterwards.
                while (InvokeAfterCommandExecutedTaskQueue.TryDequeue(out var action))
                {
                    action();
                }

                return Task.CompletedTask;
            }, RetrieveActionSource());
        }
    }
}
