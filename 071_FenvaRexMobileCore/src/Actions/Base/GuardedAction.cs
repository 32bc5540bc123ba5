/*
 * Parameterless guarded action. ExecuteGuarded runs the subclass's Execute inside RunGuarded with
 * Finally as the cleanup, and the placeholder true result is discarded.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Base
{
    public abstract class GuardedAction : GuardedActionBase, IGuardedAction
    {
        public Task ExecuteGuarded(CancellationToken cancellationToken = default) =>
            RunGuarded(async token =>
            {
                await Execute(token);
                return true;
            }, Finally, cancellationToken);

        protected abstract Task Execute(CancellationToken cancellationToken = default);

        /// <summary>
        /// Default cleanup only finishes a long operation if one was started; an override that
        /// skips base must do that itself.
        /// </summary>
        protected virtual Task Finally()
        {
            FinishLongOperationIfStarted();
            return Task.CompletedTask;
        }
    }
}
