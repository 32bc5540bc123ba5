/*
 * Reads orders and stop-limit order history for an account from the trades-and-orders endpoint and
 * turns the returned DTOs into domain models. Each public method fetches raw DTOs, finds the
 * markets they reference, pairs each DTO with its market, and maps the pairs with Mapster's
 * IMapper. Active and V2 orders are paired by the injected order-with-market factory, while
 * history and single-order lookups query the markets repository inline. A failed lookup comes back
 * as null rather than an empty list: a null response, a null market set, or an exception caught in
 * GetOrder or the V2 fetch.
 */
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Outputs;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using MapsterMapper;
using NLog;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Markets.Contracts.Repositories;

namespace FenvaRex.Domain.Adapter.Repositories;

[SingleInstanceIoCRegistration]
public class OrdersRepository(ITradesAndOrdersEndpoint tradesAndOrdersEndpoint,
    IUserRepository userRepository,
    IMarketsRepository marketsRepository,
    IMapper mapper,
    IOrderWithMarketFactory activeOrderWithMarketFactory) :  IOrdersRepository
{
    /// <summary>
    /// Only the two catch blocks write to this logger, at debug level.
    /// </summary>
    private static readonly Logger AnotarLogger =
        LogManager.GetLogger("FenvaRex.Domain.Adapter.Repositories.OrdersRepository");

    private readonly ITradesAndOrdersEndpoint _tradesAndOrdersEndpoint = tradesAndOrdersEndpoint;
    private readonly IUserRepository _userRepository = userRepository;
    private readonly IMarketsRepository _marketsRepository = marketsRepository;
    private readonly IMapper _mapper = mapper;
    private readonly IOrderWithMarketFactory _activeOrderWithMarketFactory = activeOrderWithMarketFactory;

    public async Task<IList<IOrder>?> GetActiveOrders(int tradingAccountId, int? maxResults = null,
        CancellationToken ct = default)
    {
        ListActiveOrdersResponseDTO? listActiveOrdersResponse =
            await GetListActiveOrders(tradingAccountId, maxResults, ct);

        if (listActiveOrdersResponse == null)
        {
            return null;
        }

        // Orders of type OrderType.TS are dropped before pairing, so they never reach the result.
        List<ApiActiveOrderDTO> activeOrderDtos = listActiveOrdersResponse.ActiveOrders
            .Where(o => o.TypeId != OrderType.TS)
            .ToList();

        var result = await _activeOrderWithMarketFactory.PairOrdersWithMarkets(activeOrderDtos, ct);

        // Sorting happens after mapping, on the domain objects, so the newest order comes first.
        return _mapper.Map<IList<IOrder>>(result).OrderByDescending(o => o.CreatedAt).ToList();
    }

    public async Task<IList<IStopLimitOrderHistory>?> GetStopLimitOrderHistory(int tradingAccountId,
        int maxResults = 100, CancellationToken ct = default)
    {
        ListStopLimitOrdersHistoryResponseDTO? stopLimitOrders =
            await _tradesAndOrdersEndpoint.ListStopLimitOrdersHistory(tradingAccountId, maxResults, ct);

        // A null response and a null history collection both give null. An empty history goes on
        // and asks for markets with an empty id array.
        if (stopLimitOrders?.StopLimitOrderHistory == null)
        {
            return null;
        }

        // Distinct requests each market once. For example, entries on markets 5, 5 and 9 produce
        // [5, 9].
        MarketId[] marketIds = stopLimitOrders.StopLimitOrderHistory.Select(x => new MarketId(x.MarketId))
            .Distinct().ToArray();

        var marketsAggregate =
            await _marketsRepository.GetMarketsByIds(marketIds, ct);

        IList<IMarket>? markets = marketsAggregate?.GetMarkets();
        
        // If the aggregate or its market list is null, the whole history is discarded rather than
        // returned without markets.
        if (markets == null)
        {
            return null;
        }

        // An entry whose market is missing from the returned list is paired with null. If two
        // returned markets share an id, SingleOrDefault throws, and nothing here catches it.
        var stopLimitOrderHistoryWithMarkets = stopLimitOrders.StopLimitOrderHistory
            .Select(apiStopLimitOrderHistoryDTO => new EntityWithMarket<ApiStopLimitOrderHistoryDTO>(apiStopLimitOrderHistoryDTO,
            markets.SingleOrDefault(m => (int)m.Id == apiStopLimitOrderHistoryDTO.MarketId)))
            .ToList();

        return _mapper.Map<IList<IStopLimitOrderHistory>>(stopLimitOrderHistoryWithMarkets);
    }

    public async Task<IList<IStopLimitOrderHistory>?> GetStopLimitOrderHistoryV2(int clientAccountId,
        int pageSize = 100, CancellationToken ct = default)
    {
        // This request is keyed by client account id, not the trading account id used by the first
        // history method.
        var apiOrderHistory = new GetOrderHistoryV2RequestDTO
        {
            PageSize = pageSize,
            ClientAccountId = clientAccountId
        };

        var ordersHistoryV2 =
            await _tradesAndOrdersEndpoint.GetOrderHistoryV2(apiOrderHistory, ct);

        if (ordersHistoryV2 == null)
        {
            return null;
        }

        // Ids are deduplicated as in GetStopLimitOrderHistory, before one batched market lookup.
        MarketId[] marketIds = ordersHistoryV2.Select(x => new MarketId(x.MarketId))
            .Distinct().ToArray();

        var marketsAggregate =
            await _marketsRepository.GetMarketsByIds(marketIds, ct);

        IList<IMarket>? markets = marketsAggregate?.GetMarkets();
        
        if (markets == null)
        {
            return null;
        }

        // The V2 DTO type is mapped to the same IStopLimitOrderHistory model as the first history
        // method.
        var stopLimitOrderHistoryWithMarkets = ordersHistoryV2
            .Select(apiOrderHistoryV2Dto => new EntityWithMarket<ApiOrderHistoryV2DTO>(apiOrderHistoryV2Dto,
                markets.SingleOrDefault(m => (int)m.Id == apiOrderHistoryV2Dto.MarketId)))
            .ToList();

        return _mapper.Map<IList<IStopLimitOrderHistory>>(stopLimitOrderHistoryWithMarkets);
    }

    public async Task<IOrder?> GetOrder(int orderId, CancellationToken ct = default)
    {
        GetOrderResponseDTO? orderResponse;

        try
        {
            // Without a current user, no endpoint call is made. The user's CurrentClientAccountId
            // scopes the order lookup.
            if (!_userRepository.TryGetUser(out var user))
            {
                return null;
            }

            orderResponse = await _tradesAndOrdersEndpoint.GetOrder(orderId, user.CurrentClientAccountId, ct);
        }
        catch (Exception e)
        {
            // Every exception, including cancellation, is logged and turned into null, so callers
            // cannot tell a failure from a missing order.
            string error = e.Message;
            AnotarLogger.DebugException($"Method: 'Task<IOrder> GetOrder(Int32, CancellationToken)'. Line: ~152. {error}", e);
            return null;
        }

        // The market id is read only from the stop-limit part of the response, so a response
        // without one yields null.
        int? marketId = orderResponse?.StopLimitOrder?.MarketId;

        if (marketId == null)
        {
            return null;
        }

        var marketsAggregate =
            await _marketsRepository.GetMarketsByIds(new[] { new MarketId((int)marketId) }, ct);

        // The list is checked only for null. The order's market is then taken from the aggregate
        // by id.
        if (marketsAggregate?.GetMarkets() == null)
        {
            return null;
        }

        var orderWithMarket =
            new OrderWithMarket<GetOrderResponseDTO>(orderResponse, marketsAggregate.GetMarketById(new MarketId((int)marketId)), null);

        return _mapper.Map<IOrder?>(orderWithMarket);
    }

    public async Task<IList<IOrder>?> GetOrdersV2(int clientAccountId, CancellationToken ct = default)
    {
        var listOrderV2 =
            await GetActiveOrdersV2RawDTO(clientAccountId, ct);

        if (listOrderV2 == null)
        {
            return null;
        }

        // V2 orders go through the same factory and newest-first ordering as GetActiveOrders.
        var result = await _activeOrderWithMarketFactory.PairOrdersWithMarkets(listOrderV2, ct);

        return _mapper.Map<IList<IOrder>>(result).OrderByDescending(o => o.CreatedAt).ToList();
    }

    private async Task<IList<ApiOrderV2DTO>?> GetActiveOrdersV2RawDTO(int clientAccountId,
        CancellationToken ct = default)
    {
        // The endpoint call is wrapped so that an exception becomes null for GetOrdersV2.
        try
        {
            var orderV2Response =
                await _tradesAndOrdersEndpoint.GetOrdersV2(clientAccountId, ct);

            return orderV2Response;
        }
        catch (Exception e)
        {
            string error = e.Message;
            AnotarLogger.DebugException($"Method: 'Task<IList<ApiOrderV2DTO>> GetActiveOrdersV2RawDTO(Int32, CancellationToken)'. Line: ~200. {error}", e);
            return null;
        }
    }

    private async Task<ListActiveOrdersResponseDTO?> GetListActiveOrders(int tradingAccountId, int? maxResults = null,
        CancellationToken ct = default)
    {
        // Orders are requested without positions. A null MaxResults is passed on unchanged. This
        // helper has no try/catch, so endpoint exceptions reach GetActiveOrders' caller.
        var activeOrdersRequest = new ListActiveOrdersRequestDTO
        {
            MaxResults = maxResults,
            TradingAccountId = tradingAccountId,
            IncludeOrders = true,
            IncludePositions = false,
        };

        return await _tradesAndOrdersEndpoint.ListActiveOrders(activeOrdersRequest, ct);
    }

}
