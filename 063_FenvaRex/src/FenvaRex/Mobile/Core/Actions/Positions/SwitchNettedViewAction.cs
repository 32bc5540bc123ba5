/*
 * Switches the positions screen between the netted and flat layouts. It dismisses snackbars, flips
 * the view model's ItemsInNet flag, saves it to portfolio storage as NetViews and asks the view
 * model to refresh its list. It then hands the same groups and token to the injected replace
 * action to rebuild the rows. The attach hooks forward action source, invocation origin and data
 * context to that inner action, so it works on the same view model.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;
using SOLRIRO.Portfolio.Application.Storage;

namespace FenvaRex.Mobile.Core.Actions.Positions;

public class SwitchNettedViewAction
    : GuardedDataContextAction<IPositionsViewModel, IList<IPositionsAggregatePO>>, ISwitchNettedViewAction
{
    private readonly IReplacePositionsWithNewSourceAction _replacePositionsWithNewSourceAction;
    private readonly IPortfolioStorage _portfolioStorage;

    public SwitchNettedViewAction(IReplacePositionsWithNewSourceAction replacePositionsWithNewSourceAction, IPortfolioStorage portfolioStorage)
    {
        _replacePositionsWithNewSourceAction = replacePositionsWithNewSourceAction;
        _portfolioStorage = portfolioStorage;
    }

    /// <summary>
    /// Disallows concurrent executions through the base setting.
    /// </summary>
    protected override bool AllowConcurrentExecutions => false;

    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        base.OnActionSourceAttached(actionSource);
        _replacePositionsWithNewSourceAction.AttachActionSource(actionSource);
    }

    protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
    {
        base.OnInvocationOriginAttached(invocationOrigin);
        _replacePositionsWithNewSourceAction.AttachInvocationOrigin(invocationOrigin);
    }

    protected override void OnDataContextAttached(IPositionsViewModel dataContext)
    {
        base.OnDataContextAttached(dataContext);
        _replacePositionsWithNewSourceAction.AttachDataContext(dataContext);
    }

    protected override Task Execute(IList<IPositionsAggregatePO> parameter, CancellationToken cancellationToken = new())
    {
        DataContext.RequestDismissingSnackbars();
        // The flag is flipped before delegating because the replace action reads ItemsInNet to
        // choose its layout; going from false to true makes it build the netted rows.
        DataContext.ItemsInNet = !DataContext.ItemsInNet;
        _portfolioStorage.NetViews = DataContext.ItemsInNet;
        DataContext.RefreshListInteraction.Raise(false);
        return _replacePositionsWithNewSourceAction.ExecuteGuarded(parameter, cancellationToken);
    }
}
