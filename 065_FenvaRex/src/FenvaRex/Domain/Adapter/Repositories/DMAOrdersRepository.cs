/*
 * Reads a trading account's active and historical orders from the DMA endpoint and turns them into
 * domain order objects. Both methods fetch execution reports, collect the distinct market ids they
 * reference, load those markets in one call to the markets repository, pair each report with its
 * market and let the mapper build the result. Either method returns null instead of a list when
 * the markets cannot be loaded.
 */
namespace FenvaRex.Domain.Adapter.Repositories;

using FenvaRex.Domain.Adapter.Outputs;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using MapsterMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.FenvaRex.Core.Extensions;
using SOLRIRO.FenvaRex.Endpoints.DMA;
using SOLRIRO.FenvaRex.Endpoints.DMA.DTO;
using SOLRIRO.Markets.Contracts.Repositories;

[SingleInstanceIoCRegistration(false)]
public class DMAOrdersRepository : IDMAOrdersRepository
{
    private readonly IDMAEndpoint _dmaEndpoint;
    private readonly IMarketsRepository _marketsRepository;
    private readonly IMapper _mapper;

    public DMAOrdersRepository(
        IDMAEndpoint dmaEndpoint,
        IMarketsRepository marketsRepository,
        IMapper mapper)
    {
        _dmaEndpoint = dmaEndpoint;
        _marketsRepository = marketsRepository;
        _mapper = mapper;
    }

    /// <summary>
    /// Lower bound of the historical window, recomputed on each read as 30 days before today's date
    /// from DateTimeProvider.
    /// </summary>
    public DateTime MaximumPastDateForHistoricalOrders => DateTimeProvider.Today.AddDays(-30);

    public async Task<IList<IOrder>> GetActiveOrders(int tradingAccountId, CancellationToken ct = default(CancellationToken))
    {
        SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Response.DMAOrdersResponseDTO activeOrdersDto = await _dmaEndpoint.GetActiveOrders(tradingAccountId, ct);
        // Distinct ids mean each market is requested once, even when several orders share it.
        MarketId[] marketIds = (from o in activeOrdersDto.ExecutionReports select new MarketId(o.MarketId)).Distinct().ToArray();
        IMarketsAggregate marketsAggregate = await _marketsRepository.GetMarketsByIds(marketIds, ct);
        // A null aggregate or a null sorted-market list ends the call with null rather than an
        // empty list.
        if (marketsAggregate?.GetSortedMarkets() == null)
        {
            return null;
        }
        IEnumerable<OrderWithMarket<ExecutionReport>> ordersWithMarkets = from order in activeOrdersDto.ExecutionReports
                                                                          select new OrderWithMarket<ExecutionReport>(order, marketsAggregate.GetMarketById(new MarketId(order.MarketId)));
        // Newest orders come first, because the mapped list is sorted by CreatedAt descending.
        return _mapper.Map<IList<IOrder>>(ordersWithMarkets).OrderByDescending((IOrder o) => o.CreatedAt).ToList();
    }

    public async Task<IList<IStopLimitOrderHistory>> GetHistoricalOrders(int tradingAccountId, DateTime from, CancellationToken ct = default(CancellationToken))
    {
        // A start outside the window is reset to the lower bound, not to the nearest edge: a start
        // 45 days back and a start dated tomorrow both become 30 days back.
        if (from < MaximumPastDateForHistoricalOrders || from > DateTimeProvider.Today)
        {
            from = MaximumPastDateForHistoricalOrders;
        }

        SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Response.DMAOrdersResponseDTO response = await _dmaEndpoint.GetHistoricalOrders(tradingAccountId, from.ToUnixTimeSeconds(), ct);
        // A null or empty report list returns null, so this method never returns an empty list.
        if (response?.ExecutionReports == null || !response.ExecutionReports.Any())
        {
            return null;
        }

        MarketId[] marketIds = (from x in response.ExecutionReports
                                select new MarketId(x.MarketId)).Distinct().ToArray();
        IMarketsAggregate marketsAggregate = await _marketsRepository.GetMarketsByIds(marketIds, ct);
        IList<IMarket> markets = marketsAggregate?.GetMarkets();
        if (markets == null)
        {
            return null;
        }

        List<EntityWithMarket<ExecutionReport>> reportsWithMarkets = response.ExecutionReports.Select(delegate (SOLRIRO.FenvaRex.Endpoints.DMA.DTO.ExecutionReport x)
        {
            // Single throws unless exactly one loaded market has the report's id, so a report
            // whose market was not returned fails the whole call.
            return new EntityWithMarket<SOLRIRO.FenvaRex.Endpoints.DMA.DTO.ExecutionReport>(x, ((IEnumerable<IMarket>)markets).Single((IMarket m) => (int)m.Id == x.MarketId));
        }).ToList();
        return _mapper.Map<System.Collections.Generic.IList<FenvaRex.Domain.Models.Interfaces.IStopLimitOrderHistory>>(reportsWithMarkets);
    }
}
