/*
 * Parameterized guarded action. ExecuteGuarded passes the parameter to Execute inside RunGuarded
 * and hands it to Finally for cleanup.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Base
{
    public abstract class GuardedAction<TParameter> : GuardedActionBase, IGuardedAction<TParameter>
    {
        public Task ExecuteGuarded(TParameter parameter, CancellationToken cancellationToken = default) =>
            RunGuarded(async token =>
            {
                await Execute(parameter, token);
                return true;
            }, () => Finally(parameter), cancellationToken);

        /// <summary>
        /// Subclasses override either Execute or ExecuteCoreAsync; the default Execute forwards to
        /// ExecuteCoreAsync with the token first.
        /// </summary>
        protected virtual Task Execute(TParameter parameter, CancellationToken cancellationToken = default) =>
            ExecuteCoreAsync(cancellationToken, parameter);

        /// <summary>
        /// Reached only when neither method is overridden, and it fails with the subclass's name in
        /// the message.
        /// </summary>
        protected virtual Task ExecuteCoreAsync(CancellationToken cancellationToken, TParameter parameter) =>
            throw new InvalidOperationException($"{GetType().Name} overrides neither Execute nor ExecuteCoreAsync.");

        protected virtual Task Finally(TParameter parameter)
        {
            FinishLongOperationIfStarted();
            return Task.CompletedTask;
        }
    }
}
