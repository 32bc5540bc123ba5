/*
 * Parameterized counterpart of the command builder: the command's argument is passed through the
 * guarded pipeline to ExecuteCommandAction.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Commands.Base
{
    public abstract class AsyncGuardedCommandBuilder<TParameter> : AsyncGuardedCommandBuilderBase, IAsyncGuardedCommandBuilder<TParameter>
    {
        public IMvxAsyncCommand<TParameter> BuildCommand() =>
            new MvxAsyncCommand<TParameter>((parameter, token) => RunGuarded(t => ExecuteCommandAction(parameter, t), token), CanExecute);

        /// <summary>
        /// Subclasses override either this or ExecuteCoreAsync, whose argument order is swapped.
        /// Overriding neither makes every execution throw inside the guard.
        /// </summary>
        protected virtual Task ExecuteCommandAction(TParameter parameter, CancellationToken cancellationToken = default) =>
            ExecuteCoreAsync(cancellationToken, parameter);

        protected virtual Task ExecuteCoreAsync(CancellationToken cancellationToken, TParameter parameter) =>
            throw new InvalidOperationException($"{GetType().Name} overrides neither ExecuteCommandAction nor ExecuteCoreAsync.");

        /// <summary>
        /// The parameter is ignored by default; only the attached check counts.
        /// </summary>
        protected virtual bool CanExecute(TParameter parameter) => CanExecuteAttached();
    }
}
