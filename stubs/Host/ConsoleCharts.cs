// Part of the stand-in for the phone platform: its chart views. The app leaves to the platform how a chart is set up
// (ChartsLifecycleManager.InitializeSimpleChart / InitializeExtendedChart): the chart's view attaches its view model,
// initializes it, shows its page in the web view and loads the market; a page is loaded as soon as its address is set,
// with the chart's saved layout (printed) handed to it.
using System.ComponentModel;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using MvvmCross.Base;
using SOLRIRO.Charts.Application.Services;
using SOLRIRO.Charts.Application.ViewModels;
using SOLRIRO.Markets.Contracts.Repositories;

namespace FenvaRex.Host;

public class ConsoleCharts : ChartsLifecycleManager
{
    private readonly ConsoleWebView _webView;
    private readonly HashSet<IMarketChartViewModelBase> _shown = new();

    public ConsoleCharts(IMarketFactory marketFactory, IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher,
        IInterestingItemsRepository interestingItemsRepository, IChartViewModelLocator chartViewModelLocator,
        IMarketsRepository marketsRepository, ConsoleWebView webView)
        : base(marketFactory, mainThreadAsyncDispatcher, interestingItemsRepository, chartViewModelLocator, marketsRepository)
    {
        _webView = webView;
    }

    protected override Task InitializeSimpleChart(IMarket market) => Show(MarketSimpleChartViewModel, market);

    protected override Task InitializeExtendedChart(IMarket market) => Show(MarketExtendedChartViewModel, market);

    private async Task Show(IMarketChartViewModelBase chart, IMarket market)
    {
        if (chart is MarketChartViewModelBase view)
        {
            view.OnAttached();
            await view.Initialize();
        }

        _webView.Attach(chart);
        if (_shown.Add(chart) && chart is INotifyPropertyChanged notifying)
            notifying.PropertyChanged += (_, e) =>
            {
                // The page at a new address has loaded (the console loads it at once).
                if (e.PropertyName != nameof(chart.Url) || chart.Url == "about:blank")
                    return;
                (chart.ChartLoadingState, chart.IsWebViewVisible) = (ChartLoadingState.Ok, true);
                if (!string.IsNullOrEmpty(chart.OriginalChartSettings))
                    Console.Out.WriteLine($"[web view {chart.GetType().Name}] layout {chart.OriginalChartSettings}");
            };
        await chart.TryReloadChart(market);
    }
}
