/*
 * Builds a command that starts closing a portfolio position by delegating to the close-position
 * action. The action source and invocation origin attached to this builder are forwarded to that
 * action as they arrive, so both carry the same values. Each execution converts the position into
 * close parameters before running the action guarded.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Positions.Close.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using SOLRIRO.Portfolio.Contracts.Models.Interfaces;
using SOLRIRO.Trading.Contract.Actions;

namespace FenvaRex.Mobile.Core.Commands.Positions.Close
{
    public class NavigateToClosePositionViewModelCommandBuilder : AsyncGuardedCommandBuilder<IPositionBase>, INavigateToClosePositionViewModelCommandBuilder
    {
        private readonly INavigateToClosePositionAction _navigateToClosePositionAction;

        public NavigateToClosePositionViewModelCommandBuilder(INavigateToClosePositionAction navigateToClosePositionAction)
        {
            _navigateToClosePositionAction = navigateToClosePositionAction;
        }

        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);
            // The base runs first, so this builder records the source before the inner action
            // receives it.
            _navigateToClosePositionAction.AttachActionSource(actionSource);
        }

        protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
        {
            base.OnInvocationOriginAttached(invocationOrigin);
            _navigateToClosePositionAction.AttachInvocationOrigin(invocationOrigin);
        }

        /// <summary>
        /// When the position yields no close parameters, the command completes without doing
        /// anything.
        /// </summary>
        protected override Task ExecuteCommandAction(IPositionBase parameter, CancellationToken cancellationToken = default) =>
            parameter.ToClosePositionsPrepareParams() is { } prepareParams
                ? _navigateToClosePositionAction.ExecuteGuarded(prepareParams, cancellationToken)
                : Task.CompletedTask;
    }
}
