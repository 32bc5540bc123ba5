using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Payloads.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.Models;
using FenvaRex.Mobile.Core.NavigationParams;
using SOLRIRO.Trading.Contract.Actions;

namespace FenvaRex.Mobile.Core.Actions.Transactions;

/// <summary>The app has no position details screen of its own: a selected position opens the screen that shows it, its close screen.</summary>
public class NavigateToPositionDetailsAction : GuardedAction<IPositionDetailsPayload>, INavigateToPositionDetailsAction
{
    private readonly INavigateToClosePositionAction _navigateToClosePositionAction;

    public NavigateToPositionDetailsAction(INavigateToClosePositionAction navigateToClosePositionAction)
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

    protected override Task Execute(IPositionDetailsPayload parameter, CancellationToken cancellationToken = default)
    {
        var aggregate = parameter.PositionsAggregate;
        return _navigateToClosePositionAction.ExecuteGuarded(
            new ClosePositionsPrepareParams(aggregate.Positions.GetIds().ToList(), aggregate.Market), cancellationToken);
    }
}
