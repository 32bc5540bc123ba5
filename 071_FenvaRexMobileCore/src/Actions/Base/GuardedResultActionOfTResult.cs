/*
 * The parameterless form of the result action. ExecuteGuarded passes the Execute and Finally
 * method groups, along with the token, straight to RunGuarded.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Base
{
    public abstract class GuardedResultAction<TResult> : GuardedActionBase, IGuardedResultAction<TResult>
    {
        public Task<TResult> ExecuteGuarded(CancellationToken cancellationToken = default) =>
            RunGuarded(Execute, Finally, cancellationToken);

        protected abstract Task<TResult> Execute(CancellationToken cancellationToken = default);

        /// <summary>
        /// The base cleanup only ends a long operation if one was started.
        /// </summary>
        protected virtual Task Finally()
        {
            FinishLongOperationIfStarted();
            return Task.CompletedTask;
        }
    }
}
