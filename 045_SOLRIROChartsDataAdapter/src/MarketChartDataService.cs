/*
 * Builds the chart data for one market: the open positions, the active orders on that market plus
 * the stop and limit orders attached to those positions, and the market's price precision.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Extensions;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.DataAdapter.Extensions;
using SOLRIRO.Charts.DataAdapter.Services;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Shared.Abstractions.Values;

namespace SOLRIRO.Charts.DataAdapter;

internal class MarketChartDataService : IMarketChartDataService
{
    private readonly IOpenPositionsPool _openPositionsPool;
    private readonly IActiveOrdersPool _activeOrdersPool;
    private readonly IMarketsRepository _marketsRepository;

    public MarketChartDataService(IOpenPositionsPool openPositionsPool, IActiveOrdersPool activeOrdersPool, IMarketsRepository marketsRepository)
    {
        _openPositionsPool = openPositionsPool.NotNull(nameof(openPositionsPool));
        _activeOrdersPool = activeOrdersPool.NotNull(nameof(activeOrdersPool));
        _marketsRepository = marketsRepository;
    }

    public async Task<ChartData> GetData(MarketId marketId, Func<PositionId, Money?>? positionPnLProvider)
    {
        // Both pool queries start before either is awaited, so they run concurrently. The market
        // lookup waits until both have finished.
        var activeOrdersForMarketTask = _activeOrdersPool.GetActiveOrdersForMarket(marketId);
        var positionsForMarketTask = _openPositionsPool.GetOpenPositionsForMarket(marketId);

        await Task.WhenAll(activeOrdersForMarketTask, positionsForMarketTask);

        var market = await _marketsRepository.GetMarketById(marketId);
        
        // Result does not block here because WhenAll has already completed both tasks.
        var positions = positionsForMarketTask.Result.ToChartPositions(positionPnLProvider);

        var orders = activeOrdersForMarketTask.Result.ToChartOrders();
        // ToChartOrders always returns a new list, so appending the position-attached orders after
        // the active orders cannot change a shared empty collection.
        orders.AddRange(positionsForMarketTask.Result.GetAssociatedOrders());
        var pricePrecision = market.GetPricePrecision();

        return new ChartData(positions, orders, pricePrecision);
    }
}
