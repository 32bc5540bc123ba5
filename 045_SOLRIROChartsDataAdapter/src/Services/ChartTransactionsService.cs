/*
 * Decides which chart positions and orders can be closed from the chart by setting their
 * CloseEnabled flags in place, then returns the same ChartData it was given. The rule for
 * positions depends on the current user's role and the market's status summary. The rule for
 * orders depends on whether the market is a London stock market. Flags that a rule does not touch
 * keep whatever value they already had.
 */
using System.Reactive.Linq;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.Charts.DataAdapter.Services;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Shared.Abstractions.Values;

namespace SOLRIRO.Charts.DataAdapter.Services;

internal class ChartTransactionsService : IChartTransactionsService
{
    private readonly IUserRepository _userRepository;
    private readonly IMarketsRepository _marketsRepository;
    private readonly IMarketPriceObserver _marketPriceObserver;

    public ChartTransactionsService(IUserRepository userRepository, IMarketsRepository marketsRepository, IMarketPriceObserver marketPriceObserver)
    {
        _userRepository = userRepository;
        _marketsRepository = marketsRepository;
        _marketPriceObserver = marketPriceObserver;
    }
    
    public async Task<ChartData> ApplyClosable(ChartData chartData)
    {
        // With nothing to mark, the market price and market lookups are skipped.
        if (!chartData.Positions.Any() && ! chartData.Orders.Any())
        {
            return chartData;
        }
        
        // The market is taken from the first position, or from the first order when there are no
        // positions. Every item is then treated as belonging to that one market.
        var marketId = (int)(chartData.Positions.FirstOrDefault()?.MarketId ?? chartData.Orders.FirstOrDefault()?.MarketId);

        var user = _userRepository.GetUser();
        var marketStatusSummary = (await _marketPriceObserver.GetMarketPrice(new MarketId(marketId))).MarketStatusSummary ;
        var market = await _marketsRepository.GetMarketById(new MarketId(marketId));

        if (user.Roles.IsNfaUser)
        {
            TryApplyCloseEnabledForPositionsForNfa(chartData.Positions, marketStatusSummary);
        }
        else if (user.Roles.IsCashEquityUser)
        {
            // Cash equity users can close every position, whatever the market status.
            TryApplyCloseEnabledForPositionsV2(chartData.Positions);
        }
        else
        { 
            TryApplyCloseEnabledForPositions(chartData.Positions, marketStatusSummary);
        }

        if (market.IsLondonStockMarket())
        {
            TryApplyCloseEnabledForOrdersV2(chartData.Orders, marketStatusSummary);
        }
        else
        {
            TryApplyCloseEnabledForOrders(chartData.Orders, marketStatusSummary);
        }

        return chartData;
    }
    
    private void TryApplyCloseEnabledForPositions(IList<IChartPosition> positions, MarketStatusSummary marketStatus)
    {
        if (!marketStatus.IsAvailableForPositionsAmending())
        {
            return;
        }
        foreach (var position in positions)
        {
            position.CloseEnabled = true;
        }
    }
    
    private void TryApplyCloseEnabledForOrders(IList<IChartOrder> orders, MarketStatusSummary marketStatus)
    {
        // Outside pre-open, order flags are left unchanged. In pre-open, every order is made
        // non-closable.
        if (marketStatus == MarketStatusSummary.PreOpen)
        {
            foreach (var order in orders)
            {
                order.CloseEnabled = false;
            }
        }
    }
    
    private void TryApplyCloseEnabledForOrdersV2(IList<IChartOrder> orders, MarketStatusSummary marketStatusSummary)
    {
        foreach (var order in orders)
        {
            // An order with no status counts as the enum's default value when it is compared with
            // Pending.
            order.CloseEnabled = marketStatusSummary.IsAvailableForPositionsAmending()
                                 && order.OrderStatus.GetValueOrDefault() == OrderStatus.Pending;
        }
    }
    
    private void TryApplyCloseEnabledForPositionsV2(IEnumerable<IChartPosition> positions)
    {
        foreach (var position in positions)
        {
            position.CloseEnabled = true;
        }
    }
    
    //For NFA users group positions by market and quantity and keep only the earliest created position of each group closable
    private void TryApplyCloseEnabledForPositionsForNfa(IList<IChartPosition> positions, MarketStatusSummary marketStatus)
    {
        if (!marketStatus.IsAvailableForPositionsAmending())
        {
            return;
        }
        
        // Example: in one market, positions of quantity 10 created at t1 and t3 and a position of
        // quantity 20 created at t2 form two groups. The t1 and t2 positions become closable, and
        // the t3 position keeps its current flag.
        var groups = positions.GroupBy(x => x.MarketId);
        foreach (var group in groups)
        {
            foreach (var sameQuantityGroup in group.GroupBy(x => x.Quantity))
            {
                // If several positions share the earliest creation time, the first one in list
                // order is chosen.
                sameQuantityGroup.FirstOrDefault(x => x.CreatedAt == sameQuantityGroup.Min(y => y.CreatedAt)).CloseEnabled = true;
            }
        }
    }
}
