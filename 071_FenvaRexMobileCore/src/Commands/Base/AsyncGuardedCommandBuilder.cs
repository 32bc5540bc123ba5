/*
 * Turns a parameterless async operation into an MvvmCross command. Each execution runs
 * ExecuteCommandAction through the shared guarded pipeline, and availability comes from any
 * attached CanExecute check.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Commands.Base
{
    public abstract class AsyncGuardedCommandBuilder : AsyncGuardedCommandBuilderBase, IAsyncGuardedCommandBuilder
    {
        public IMvxAsyncCommand BuildCommand() =>
            new MvxAsyncCommand(token => RunGuarded(ExecuteCommandAction, token), CanExecute);

        protected abstract Task ExecuteCommandAction(CancellationToken cancellationToken = default);

        protected virtual bool CanExecute() => CanExecuteAttached();
    }
}
