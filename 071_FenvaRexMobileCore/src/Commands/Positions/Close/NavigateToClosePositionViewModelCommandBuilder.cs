using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Positions.Close.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.Models;
using FenvaRex.Mobile.Core.NavigationParams;
using SOLRIRO.Portfolio.Contracts.Models.Interfaces;
using SOLRIRO.Trading.Contract.Actions;

namespace FenvaRex.Mobile.Core.Commands.Positions.Close
{
    /// <summary>Opens the close position screen for a position or for the positions of an aggregate.</summary>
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
            _navigateToClosePositionAction.AttachActionSource(actionSource);
        }

        protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
        {
            base.OnInvocationOriginAttached(invocationOrigin);
            _navigateToClosePositionAction.AttachInvocationOrigin(invocationOrigin);
        }

        protected override Task ExecuteCommandAction(IPositionBase parameter, CancellationToken cancellationToken = default)
        {
            var positions = parameter?.GetPositions();
            if (positions == null || !positions.Any())
            {
                return Task.CompletedTask;
            }

            return _navigateToClosePositionAction.ExecuteGuarded(
                new ClosePositionsPrepareParams(positions.GetIds().ToList(), positions.First().Market), cancellationToken);
        }
    }
}
