/*
 * Builds chart data from a source that the caller supplies. On each base rebuild, positions are
 * read with PnL from GetPnlFor, then orders and precision are read, and the PnL subscription is
 * refreshed for those positions. Until a source is set, rebuilds give empty data.
 */
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.ViewModels.Charts;
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using SOLRIRO.Charts.DataAdapter.Services;
using SOLRIRO.Portfolio.Contracts.Observers;

namespace SOLRIRO.Charts.DataAdapter.Adapters;

internal class CustomSourceChartDataAdapter(
    IPnLObserver pnLObserver,
    IMarketSimpleChartViewModel marketChart,
    IChartTransactionsService chartTransactionsService
)
    : ChartDataSourceAdapter(pnLObserver, marketChart, chartTransactionsService), ICustomSourceChartDataAdapter
{
    private IChartDataSource? _dataSource;

    /// <summary>
    /// No rebuild is scheduled here; the new source is first used by the next scheduled update.
    /// </summary>
    public void SetSource(IChartDataSource dataSource) => _dataSource = dataSource;

    protected override Task<ChartData> PrepareChartData(CancellationToken token)
    {
        if (_dataSource is null)
            return Task.FromResult(ChartData.Empty);

        var chartPositions = _dataSource.GetChartPositions(GetPnlFor);
        var chartOrders = _dataSource.GetChartOrders();

        // The token belongs to this rebuild, so a newer rebuild cancels the request if it has not
        // run yet.
        AttachPnlObserverIfNeededFor(chartPositions, token);

        var marketPrecision = _dataSource.GetMarketPrecision();

        return Task.FromResult(new ChartData(chartPositions, chartOrders, marketPrecision));
    }
}
