/*
 * Shared base for actions that end by running the trade ticket action. Whenever an action source
 * or invocation origin is attached to this action, the same value is attached to the wrapped
 * ticket action. The nested run therefore carries the same context as the outer one.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using SOLRIRO.Markets.Application.ActionParameters;

namespace SOLRIRO.Markets.Application.Actions;

public abstract class MarketNavigateToTradeActionBase : GuardedAction<IMarketNavigateToTradeParams>
{
    private readonly INavigateToTradeTicketAction _navigateToTradeTicketAction;

    protected MarketNavigateToTradeActionBase(INavigateToTradeTicketAction navigateToTradeTicketAction)
    {
        _navigateToTradeTicketAction = navigateToTradeTicketAction;
    }
    
    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        // The base handler runs first, so this action's own state is set before the ticket action
        // is updated.
        base.OnActionSourceAttached(actionSource);
        _navigateToTradeTicketAction.AttachActionSource(actionSource);
    }

    protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
    {
        base.OnInvocationOriginAttached(invocationOrigin);
        _navigateToTradeTicketAction.AttachInvocationOrigin(invocationOrigin);
    }
}
