/*
 * A result-returning guarded action that takes a parameter. ExecuteGuarded gives RunGuarded one
 * closure that calls Execute and another that calls Finally, both over the same parameter, along
 * with the token.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Base
{
    public abstract class GuardedResultAction<TParameter, TResult> : GuardedActionBase, IGuardedResultAction<TParameter, TResult>
    {
        public Task<TResult> ExecuteGuarded(TParameter parameter, CancellationToken cancellationToken = default) =>
            RunGuarded(token => Execute(parameter, token), () => Finally(parameter), cancellationToken);

        protected abstract Task<TResult> Execute(TParameter parameter, CancellationToken cancellationToken = default);

        /// <summary>
        /// By default this only ends a long operation if one was started. An override that skips
        /// the base call leaves that step undone.
        /// </summary>
        protected virtual Task Finally(TParameter parameter)
        {
            FinishLongOperationIfStarted();
            return Task.CompletedTask;
        }
    }
}
