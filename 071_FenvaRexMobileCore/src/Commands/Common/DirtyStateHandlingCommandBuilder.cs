/*
 * Combines two command builders into one command that follows a data context's dirty flag. After
 * RegisterCommands and RegisterDataContext, Build gives both builders the same action source,
 * invocation origin and data context, then builds both commands. It returns a wrapper that picks
 * the dirty or clean command afresh on every execute and CanExecute call.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Commands.Common
{
    public class DirtyStateHandlingCommandBuilder<TDataContext> : IDirtyStateHandlingCommandBuilder<TDataContext>
        where TDataContext : IDirtyStateOwner
    {
        private IAsyncGuardedCommandBuilder _dirtyStateCommandBuilder;
        private IAsyncGuardedCommandBuilder _cleanStateCommandBuilder;
        private TDataContext _dataContext;

        public IDirtyStateHandlingCommandBuilder<TDataContext> RegisterCommands(IAsyncGuardedCommandBuilder dirtyStateCommandBuilder,
            IAsyncGuardedCommandBuilder cleanStateCommandBuilder)
        {
            _dirtyStateCommandBuilder = dirtyStateCommandBuilder;
            _cleanStateCommandBuilder = cleanStateCommandBuilder;
            return this;
        }

        public IDirtyStateHandlingCommandBuilder<TDataContext> RegisterDataContext(TDataContext dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        public IMvxAsyncCommand Build(ActionSource actionSource, InvocationOrigin invocationOrigin = default)
        {
            // Copied into a local so the built command keeps this data context even if
            // RegisterDataContext is called again later.
            var dataContext = _dataContext;
            var dirtyStateCommand = Prepare(_dirtyStateCommandBuilder, actionSource, invocationOrigin).BuildCommand();
            var cleanStateCommand = Prepare(_cleanStateCommandBuilder, actionSource, invocationOrigin).BuildCommand();

            // Example: while IsDirty is true the dirty command runs and decides availability; once
            // IsDirty turns false, the same wrapper switches to the clean command.
            IMvxAsyncCommand Current() => dataContext.IsDirty ? dirtyStateCommand : cleanStateCommand;

            return new MvxAsyncCommand(() => Current().ExecuteAsync(), () => Current().CanExecute());
        }

        /// <summary>
        /// Settings are attached to the builder instances themselves, so calling Build again
        /// reconfigures the same builders.
        /// </summary>
        private IAsyncGuardedCommandBuilder Prepare(IAsyncGuardedCommandBuilder commandBuilder, ActionSource actionSource,
            InvocationOrigin invocationOrigin) =>
            commandBuilder
                .AttachActionSource(actionSource)
                .AttachInvocationOrigin(invocationOrigin)
                .AttachDataContext(_dataContext);
    }
}
