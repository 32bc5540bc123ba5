/*
 * Prepares the simple chart view model for a market. It builds the URL from the simple-chart URL
 * settings and returns early if that URL is already set. Otherwise it cancels the last
 * extended-chart request when a load is still marked as in progress. It then sets the Loading
 * state, hides the web view, selects the interval matching the stored time frame and assigns the
 * URL. All the work is synchronous, so Execute returns completed tasks and awaits nothing.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using SOLRIRO.Charts.Application.Actions.Interfaces;
using SOLRIRO.Charts.Application.Factories;
using SOLRIRO.Charts.Application.Models;
using SOLRIRO.Charts.Application.Services.Interfaces;
using SOLRIRO.Charts.Contracts.ViewModels.Charts;

namespace SOLRIRO.Charts.Application.Actions;

public class MarketSimpleChartPrepareAction : GuardedDataContextAction<IMarketSimpleChartViewModel, IMarket>, IMarketSimpleChartPrepareAction
{
    private readonly IMarketChartService _marketChartService;
    private readonly IUrlsService _urlsService;
    private readonly IChartUrlSettingsFactory _chartUrlSettingsFactory;
    private readonly ILocalStorageService _localStorageService;

    public MarketSimpleChartPrepareAction(
        IMarketChartService marketChartService,
        IUrlsService urlsService,
        IChartUrlSettingsFactory chartUrlSettingsFactory,
        ILocalStorageService localStorageService)
    {
        _marketChartService = marketChartService;
        _urlsService = urlsService;
        _chartUrlSettingsFactory = chartUrlSettingsFactory;
        _localStorageService = localStorageService;
    }

    protected override bool ShouldRunOnBackgroundThread => true;

    /// <summary>
    /// Turns off the base class option for concurrent executions of this action.
    /// </summary>
    protected override bool AllowConcurrentExecutions => false;

    protected override Task Execute(IMarket market, CancellationToken cancellationToken = default)
    {
        if (market == null)
        {
            throw new ArgumentException("You must provide proper market object.");
        }

        IChartUrlSettings simpleChartSettings = _chartUrlSettingsFactory.GetForSimpleChart();
        string url = _urlsService.PrepareSimpleChartUrl(market, simpleChartSettings);

        // When the URL is unchanged, nothing else is touched: the state, the visibility and the
        // interval all keep their current values.
        if (DataContext.Url == url)
        {
            return Task.CompletedTask;
        }

        // A Loading state left from an earlier run means a request may still be pending. It is
        // cancelled through the chart service before the new load starts.
        if (DataContext.ChartLoadingState == ChartLoadingState.Loading)
        {
            _marketChartService.CancelExtendedChartLastRequest();
        }

        DataContext.ChartLoadingState = ChartLoadingState.Loading;
        // The web view is hidden here and is not shown again by this action.
        DataContext.IsWebViewVisible = false;
        DataContext.CurrentChartIntervalKey = DataContext.Intervals.FirstOrDefault(x => x.TimeFrame == _localStorageService.TimeFrameSetting);
        // The URL is assigned last, after the state, the visibility and the interval are already
        // set for the new load.
        DataContext.Url = url;

        return Task.CompletedTask;
    }
}
