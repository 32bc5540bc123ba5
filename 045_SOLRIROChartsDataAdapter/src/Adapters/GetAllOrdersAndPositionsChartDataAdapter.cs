/*
 * Builds chart data for one market through IMarketChartDataService and rebuilds whenever the
 * open-positions or active-orders pool raises ItemsUpdated. The pool handlers are added on attach
 * and removed on detach, each after the base step, so pool changes trigger rebuilds only while
 * attached. With no market set, rebuilds give empty data.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.DataAdapter.Services;
using SOLRIRO.Portfolio.Contracts.Observers;

namespace SOLRIRO.Charts.DataAdapter.Adapters;

internal abstract class GetAllOrdersAndPositionsChartDataAdapter(
    IOpenPositionsPool openPositionsPool,
    IActiveOrdersPool activeOrdersPool,
    IMarketChartDataService marketChartDataService,
    IMarketChartViewModelBase marketChart,
    IPnLObserver pnLObserver,
    IChartTransactionsService chartTransactionsService) :
    ChartDataSourceAdapter(pnLObserver, marketChart, chartTransactionsService)
{
    private IMarket? _market;

    /// <summary>
    /// Setting the market schedules nothing; the next rebuild picks it up.
    /// </summary>
    public void SetMarket(IMarket market) => _market = market;

    protected override void OnAttachObservers()
    {
        base.OnAttachObservers();
        // The base step has already queued a rebuild; the AttachObservers guard keeps these
        // handlers from being added twice.
        openPositionsPool.ItemsUpdated += OnPositionAndOrdersUpdated;
        activeOrdersPool.ItemsUpdated += OnPositionAndOrdersUpdated;
    }

    protected override void OnDetachObservers()
    {
        base.OnDetachObservers();
        openPositionsPool.ItemsUpdated -= OnPositionAndOrdersUpdated;
        activeOrdersPool.ItemsUpdated -= OnPositionAndOrdersUpdated;
    }

    protected override async Task<ChartData> PrepareChartData(CancellationToken token)
    {
        if (_market is null)
            return ChartData.Empty;

        var marketId = _market.Id;
        // GetPnlFor lets the service fill in cached PnL; positions without a cached value get
        // null.
        var chartData = await marketChartDataService.GetData(marketId, GetPnlFor);
        // Subscribes to PnL for exactly the positions that were just loaded.
        AttachPnlObserverIfNeededFor(chartData.Positions, token);

        return chartData;
    }

    private void OnPositionAndOrdersUpdated(object? sender, EventArgs e) => ScheduleChartUpdate();
}
