/*
 * Handles a market picked from search results. Its id is recorded in the recent searches service,
 * and the market details screen is then opened for it through the details navigation action.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.Services.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.Markets.Application.Actions;

public class MarketSelectedFromSearchAction :
    GuardedAction<IMarketPO>, IMarketSelectedFromSearchAction
{
    private readonly IRecentMarketSearchesService _recentMarketSearchesService;
    private readonly INavigateToMarketDetailsAction _navigateToMarketDetailsAction;

    public MarketSelectedFromSearchAction(
        IRecentMarketSearchesService recentMarketSearchesService,
        INavigateToMarketDetailsAction navigateToMarketDetailsAction)
    {
        _recentMarketSearchesService = recentMarketSearchesService;
        _navigateToMarketDetailsAction = navigateToMarketDetailsAction;
    }

    /// <summary>
    /// Turned off, so selecting a result raises no long-operation notice.
    /// </summary>
    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override Task Execute(IMarketPO parameter, CancellationToken cancellationToken = default)
    {
        // Recorded before navigating, so the entry is added even if the navigation then fails.
        _recentMarketSearchesService.AddMarketSearch(parameter.Market.Id);
        // The task is returned without awaiting, so the guarded navigation's completion or failure
        // passes straight to the caller.
        return _navigateToMarketDetailsAction.ExecuteGuarded(
            new NavigateToMarketDetailsParam(parameter.Market), cancellationToken);
    }
}
