/*
 * Resolves a market from its id and opens the market overview screen for it. Execute builds a
 * navigation command from the injected builder, loads the market from the repository and refreshes
 * its simple chart. It then runs the command with prepare params built from either InitialScreen
 * or InitialScreenType. The builder must know the invocation origin before BuildCommand runs, and
 * OnInvocationOriginAttached supplies it by forwarding every origin attached to this action.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.MarketDetails;
using MvvmCross.Commands;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.MarketOverview.Contracts.Actions;
using SOLRIRO.MarketOverview.Contracts.NavigationParams;
using SOLRIRO.Markets.Contracts.Repositories;

namespace SOLRIRO.MarketOverview.Application.Actions;

public class NavigateToMarketOverviewAction(
    IMarketsRepository marketsRepository,
    INavigateToViewModelCommandBuilder<MarketOverviewViewModel, IMarketOverviewPrepareParams>
        navigateToMarketOverviewCommandBuilder,
    IMarketChartService marketChartService)
    : GuardedAction<MarketOverviewPrepareParamsV2>, INavigateToMarketOverviewAction
{
    private readonly IMarketsRepository _marketsRepository = marketsRepository;
    private readonly IMarketChartService _marketChartService = marketChartService;

    private readonly INavigateToViewModelCommandBuilder<MarketOverviewViewModel, IMarketOverviewPrepareParams>
        _navigateToMarketOverviewCommandBuilder = navigateToMarketOverviewCommandBuilder;

    /// <summary>
    /// Forwards the origin to the builder, so the command it builds reports the same origin as this
    /// action.
    /// </summary>
    protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
    {
        base.OnInvocationOriginAttached(invocationOrigin);
        _navigateToMarketOverviewCommandBuilder.AttachInvocationOrigin(invocationOrigin);
    }

    protected override async Task Execute(
        MarketOverviewPrepareParamsV2 parameter,
        CancellationToken cancellationToken = default)
    {
        // The command is built before the repository await, using whatever origin has been
        // forwarded by this point.
        var navigateToMarketOverview = _navigateToMarketOverviewCommandBuilder.BuildCommand();
        var targetMarket = await _marketsRepository.GetMarketById(parameter.MarketId, cancellationToken);
        _marketChartService.RefreshSimpleChart(targetMarket);

        // InitialScreen takes precedence over InitialScreenType. When both are null, reading Value
        // in the else branch throws InvalidOperationException.
        if (parameter.InitialScreen.HasValue)
        {
            await navigateToMarketOverview.ExecuteAsync(new MarketOverviewPrepareParams(
                targetMarket,
                parameter.InitialScreen!.Value));
        }
        else
        {
            await navigateToMarketOverview.ExecuteAsync(new MarketOverviewPrepareParams(
                targetMarket,
                parameter.InitialScreenType!.Value));
        }
    }
}
