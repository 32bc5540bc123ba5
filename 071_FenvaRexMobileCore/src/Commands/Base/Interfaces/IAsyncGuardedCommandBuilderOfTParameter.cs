/*
 * Contract for builders that produce an async command taking a TParameter argument.
 */
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Commands.Base.Interfaces
{
    public interface IAsyncGuardedCommandBuilder<TParameter> : IExecutionContextHolder
    {
        IMvxAsyncCommand<TParameter> BuildCommand();
    }
}
