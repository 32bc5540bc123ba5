/*
 * Prepares the extended chart view model for a market. It builds the chart URL from the
 * extended-chart URL settings and returns early when the view model already shows that URL.
 * Otherwise it marks the chart as loading, points the view at a blank page, selects the interval
 * that matches the stored time frame, and awaits the market's chart settings. The real URL is
 * assigned only after OriginalChartSettings is filled.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Charts.Application.Actions.Interfaces;
using SOLRIRO.Charts.Application.Factories;
using SOLRIRO.Charts.Application.Models;
using SOLRIRO.Charts.Application.Services.Interfaces;

namespace SOLRIRO.Charts.Application.Actions;

public class MarketExtendedChartPrepareAction : GuardedDataContextAction<IMarketExtendedChartViewModel, IMarket>, IMarketExtendedChartPrepareAction
{
    private readonly IMarketChartService _marketChartService;
    private readonly IUrlsService _urlsService;
    private readonly IChartUrlSettingsFactory _chartUrlSettingsFactory;
    private readonly ILocalStorageService _localStorageService;

    public MarketExtendedChartPrepareAction(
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

    /// <summary>
    /// Turns on the base class option to run this action on a background thread, since Execute
    /// awaits a service call.
    /// </summary>
    protected override bool ShouldRunOnBackgroundThread => true;

    protected override async Task Execute(IMarket market, CancellationToken cancellationToken = default)
    {
        if (market == null)
        {
            // A null market is rejected before any view model state is changed.
            throw new ArgumentException("You must provide proper market object.");
        }

        IChartUrlSettings settings = _chartUrlSettingsFactory.GetForExtendedChart();
        string url = _urlsService.PrepareExtendedChartUrl(market, settings);

        // An unchanged URL means this market is already shown with the same settings, so the
        // reload, the loading state and the settings request are all skipped.
        if (DataContext.Url == url)
        {
            return;
        }

        DataContext.ChartLoadingState = ChartLoadingState.Loading;
        // The old chart page is dropped before the await, so the previous market is not shown
        // while the new settings load.
        ReloadWithBlankPage();
        // FirstOrDefault leaves the interval key null when no interval has the stored time frame.
        DataContext.CurrentChartIntervalKey = DataContext.Intervals.FirstOrDefault(x => x.TimeFrame == _localStorageService.TimeFrameSetting);

        // If this call throws, the view model stays on the blank page in the Loading state,
        // because Url is only set afterwards.
        var chartSettings = await _marketChartService.GetChartSettings((int) market.Id);
        DataContext.OriginalChartSettings = chartSettings;

        DataContext.Url = url;
    }

    private void ReloadWithBlankPage()
    {
        DataContext.Url = "about:blank";
    }
}
