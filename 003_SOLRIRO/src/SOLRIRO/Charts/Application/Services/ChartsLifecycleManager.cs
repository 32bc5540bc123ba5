/*
 * Base class that starts both market charts once a market exists. It subscribes to the market
 * factory's creation event and acts on the first event that arrives after interesting items have
 * loaded. It then loads that market and initializes the simple and extended charts on the main
 * thread. Subclasses supply the two chart initializers, and Clear detaches the listener and clears
 * both view models.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using MvvmCross.Base;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using SOLRIRO.Markets.Contracts.Repositories;

namespace SOLRIRO.Charts.Application.Services;

[ExcludeFromCodeCoverage]
public abstract class ChartsLifecycleManager : IChartsLifecycleManager
{
    private readonly IMarketFactory _marketFactory;
    private readonly IInterestingItemsRepository _interestingItemsRepository;
    private readonly IChartViewModelLocator _chartViewModelLocator;
    private readonly IMvxMainThreadAsyncDispatcher _mainThreadAsyncDispatcher;
    private readonly IMarketsRepository _marketsRepository;

    protected ChartsLifecycleManager(
        IMarketFactory marketFactory,
        IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher,
        IInterestingItemsRepository interestingItemsRepository,
        IChartViewModelLocator chartViewModelLocator,
        IMarketsRepository marketsRepository)
    {
        _marketFactory = marketFactory;
        _interestingItemsRepository = interestingItemsRepository;
        _chartViewModelLocator = chartViewModelLocator;
        _mainThreadAsyncDispatcher = mainThreadAsyncDispatcher;
        _marketsRepository = marketsRepository;
    }

    protected IMarketChartViewModelBase MarketSimpleChartViewModel => _chartViewModelLocator.GetMarketChartViewModel(ChartSize.Small);

    protected IMarketChartViewModelBase MarketExtendedChartViewModel => _chartViewModelLocator.GetMarketChartViewModel(ChartSize.Big);

    public void StartListeningForMarketCreation()
    {
        // Unsubscribing first keeps repeated calls from attaching the handler more than once.
        _marketFactory.MarketHasBeenCreated -= OnMarketHasBeenCreated;
        _marketFactory.MarketHasBeenCreated += OnMarketHasBeenCreated;
    }

    public virtual void Clear()
    {
        // The locator may not have been given a view model yet, so the calls are null-conditional.
        _marketFactory.MarketHasBeenCreated -= OnMarketHasBeenCreated;
        MarketSimpleChartViewModel?.Clear();
        MarketExtendedChartViewModel?.Clear();
    }

    protected abstract Task InitializeSimpleChart(IMarket market);

    protected abstract Task InitializeExtendedChart(IMarket market);

    /// <summary>
    /// Both initializers start together inside the main-thread dispatch and are combined with
    /// Task.WhenAll.
    /// </summary>
    public void InitializeCharts(IMarket market)
    {
        _mainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(() =>
        {
            return Task.WhenAll(new[]
            {
                InitializeSimpleChart(market),
                InitializeExtendedChart(market)
            });
        }, true);
    }

    private void OnMarketHasBeenCreated(object sender, MarketId marketId)
    {
        // Events raised before interesting items load are ignored and the handler stays attached,
        // so a later creation event can still start the charts.
        if (!_interestingItemsRepository.AreInterestingItemsLoaded)
        {
            return;
        }

        // Detaching before the asynchronous load means only this market triggers initialization.
        _marketFactory.MarketHasBeenCreated -= OnMarketHasBeenCreated;
        InitializeCharts(marketId).FireAndForget();
    }

    private async Task InitializeCharts(MarketId marketId)
    {
        // Fetches the created market by its id and passes it to the IMarket overload, which does
        // the work.
        var marketsResult = await _marketsRepository.GetMarketsByIds(new[] { marketId });
        var market = marketsResult!
            .GetMarkets()
            .FirstOrDefault(market => market.Id == marketId);

        InitializeCharts(market);
    }
}
