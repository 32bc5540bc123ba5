/*
 * Opens the market overview screen on its details view for a given market. The guarded action base
 * calls Execute with the parameter. The market's simple chart is refreshed first, and then
 * navigation is requested with prepare params that pair the market with the Details initial
 * screen. The invocation origin held by the base is passed to the navigation call, and the
 * returned task is that of the navigation itself.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.MarketDetails;
using MvvmCross.Navigation;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace SOLRIRO.MarketOverview.Application.Actions;

public class NavigateToMarketDetailsAction(
    IMvxNavigationService navigationService,
    IMarketChartService marketChartService)
    : GuardedAction<INavigateToMarketDetailsParam>,
        INavigateToMarketDetailsAction
{
    private readonly IMvxNavigationService _navigationService = navigationService;
    private readonly IMarketChartService _marketChartService = marketChartService;

    protected override Task Execute(INavigateToMarketDetailsParam parameter,
        CancellationToken cancellationToken = default)
    {
        var targetMarket = parameter.Market;
        // The refresh is requested before navigating, so the chart service is asked to update the
        // market that the new screen will show.
        _marketChartService.RefreshSimpleChart(targetMarket);
        var navigateParams = new MarketOverviewPrepareParams(targetMarket, MarketOverviewInitialScreen.Details);
        return _navigationService
            .Navigate<MarketOverviewViewModel, IMarketOverviewPrepareParams>(navigateParams, InvocationOrigin,
                cancellationToken);
    }
}
