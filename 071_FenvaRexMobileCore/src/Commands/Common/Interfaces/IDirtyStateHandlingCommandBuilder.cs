/*
 * Fluent contract for a command that switches between two builders by a data context's dirty flag.
 * Register the two builders and the data context, then call Build with the action source and an
 * optional invocation origin.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Commands.Common.Interfaces
{
    public interface IDirtyStateHandlingCommandBuilder<TDataContext> where TDataContext : IDirtyStateOwner
    {
        IDirtyStateHandlingCommandBuilder<TDataContext> RegisterCommands(IAsyncGuardedCommandBuilder dirtyStateCommandBuilder,
            IAsyncGuardedCommandBuilder cleanStateCommandBuilder);

        IDirtyStateHandlingCommandBuilder<TDataContext> RegisterDataContext(TDataContext dataContext);

        IMvxAsyncCommand Build(ActionSource actionSource, InvocationOrigin invocationOrigin = default);
    }
}
