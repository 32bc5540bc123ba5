/*
 * Turns the selection of a market presentation object into navigation to that market's details.
 * The wrapped market and the command's cancellation token are passed to the navigation action's
 * guarded execution.
 */
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.NavigationParams;
using SOLRIRO.Markets.Application.Commands.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.Markets.Application.Commands;

public class MarketSelectedCommandBuilder : AsyncGuardedCommandBuilder<IMarketPO>, IMarketSelectedCommandBuilder
{
    private readonly INavigateToMarketDetailsAction _navigateToMarketDetailsAction;

    public MarketSelectedCommandBuilder(INavigateToMarketDetailsAction navigateToMarketDetailsAction)
    {
        _navigateToMarketDetailsAction = navigateToMarketDetailsAction;
    }

    /// <summary>
    /// Returns false, so this command asks for no long-operation notification.
    /// </summary>
    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override Task ExecuteCommandAction(IMarketPO marketPO, CancellationToken cancellationToken = default)
    {
        return _navigateToMarketDetailsAction.ExecuteGuarded(new NavigateToMarketDetailsParam(marketPO.Market),
            cancellationToken);
    }
}
