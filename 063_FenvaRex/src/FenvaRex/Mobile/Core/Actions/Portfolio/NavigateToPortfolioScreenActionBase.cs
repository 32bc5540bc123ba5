/*
 * Base for actions that open one fixed portfolio screen by delegating to the general portfolio
 * navigation action. The action source and invocation origin attached to this action are forwarded
 * to the inner action, so the inner action runs with the same context. Execution passes the stored
 * screen through the inner action's ExecuteGuarded.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using SOLRIRO.Portfolio.Contracts.Actions;

namespace FenvaRex.Mobile.Core.Actions.Portfolio;

public abstract class NavigateToPortfolioScreenActionBase : GuardedAction
{
    private readonly INavigateToPortfolioAction _navigateToPortfolioAction;
    private readonly PortfolioScreen _screen;

    protected NavigateToPortfolioScreenActionBase(INavigateToPortfolioAction navigateToPortfolioAction, PortfolioScreen screen)
    {
        _navigateToPortfolioAction = navigateToPortfolioAction;
        _screen = screen;
    }

    /// <summary>
    /// The base handler runs first, then the same source is attached to the inner action so that
    /// its guarded run sees it.
    /// </summary>
    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        base.OnActionSourceAttached(actionSource);
        _navigateToPortfolioAction.AttachActionSource(actionSource);
    }

    /// <summary>
    /// The invocation origin is forwarded in the same way; without it, the inner navigation would
    /// record no matching origin.
    /// </summary>
    protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
    {
        base.OnInvocationOriginAttached(invocationOrigin);
        _navigateToPortfolioAction.AttachInvocationOrigin(invocationOrigin);
    }

    /// <summary>
    /// ExecuteGuarded is used rather than calling the inner action directly, so its own guard
    /// applies to this run.
    /// </summary>
    protected override Task Execute(CancellationToken cancellationToken = default) =>
        _navigateToPortfolioAction.ExecuteGuarded(_screen, cancellationToken);
}
