/*
 * Builds position objects for the current user. It fetches orders from the trades-and-orders
 * endpoint, pairs each order with its market data and maps the pair to IPosition through Mapster.
 * GetPosition fetches one order and its market directly. GetOpenPositions and GetPositionsV2 get
 * their lists from private helpers that return raw DTO tasks, then hand them to the
 * order-with-market factory. Several failure paths return null instead of throwing, and some of
 * them log first.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.Markets.Contracts.Repositories;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Outputs;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Common.Exceptions;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

using NLog;
using System;

using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Core;


namespace FenvaRex.Domain.Adapter.Repositories
{
    [SingleInstanceIoCRegistration(false)]
    public class PositionsRepository : IPositionsRepository
    {
        private static readonly Logger AnotarLogger = LogManager.GetLogger("FenvaRex.Domain.Adapter.Repositories.PositionsRepository");

        /// <summary>
        /// The endpoint is created only when Value is first read, so building the repository does
        /// not build the endpoint.
        /// </summary>
        private readonly System.Lazy<ITradesAndOrdersEndpoint> _tradesAndOrdersEndpoint;
        private readonly IUserRepository _userRepository;
        private readonly IMarketsRepository _marketsRepository;
        private readonly MapsterMapper.IMapper _mapper;
        private readonly IOrderWithMarketFactory _orderWithMarketFactory;

        public PositionsRepository(
            System.Lazy<ITradesAndOrdersEndpoint> tradesAndOrdersEndpoint,
            IUserRepository userRepository, 
            IMarketsRepository marketsRepository, 
            MapsterMapper.IMapper mapper, 
            IOrderWithMarketFactory orderWithMarketFactory) 
        {
            _tradesAndOrdersEndpoint = tradesAndOrdersEndpoint;
            _userRepository = userRepository;
            _marketsRepository = marketsRepository;
            _mapper = mapper;
            _orderWithMarketFactory = orderWithMarketFactory;
        }

        /// <summary>
        /// Returns null in four cases: no user is available, GetOrder throws (logged at debug
        /// level), the response has no market id, or the market lookup returns no markets.
        /// </summary>
        public async Task<IPosition> GetPosition(int orderId, CancellationToken ct = default(CancellationToken))
        {
            GetOrderResponseDTO orderResponse;
            int? marketId;

            if (!_userRepository.TryGetUser(out var user))
            {
                return null;
            }
            try
            {
                // The order is requested under the user's CurrentClientAccountId, so only that
                // account's order can be found.
                orderResponse = await _tradesAndOrdersEndpoint.Value.GetOrder(orderId, user.CurrentClientAccountId, ct);
            }
            catch (Exception e)
            {
                var trace = e.Message;
                AnotarLogger.DebugException("Method: 'Task<IPosition> GetPosition(Int32, CancellationToken)'. Line: ~56. " + trace, e);
                return null;
            }
            // The null-conditional chain turns a missing response or TradeOrder into a null market
            // id, which is then rejected.
            marketId = orderResponse?.TradeOrder?.MarketId;
            if (!marketId.HasValue) { return null; }

            var mAggregate = await _marketsRepository.GetMarketsByIds(new[] { new MarketId(marketId.Value) }, ct);
            if (mAggregate?.GetMarkets() == null) { return null; }

            // The market is read back from the aggregate by the same id that was requested, and
            // this order–market pair is what the mapper converts.
            var orderWithMarket = new OrderWithMarket<GetOrderResponseDTO>(orderResponse, mAggregate.GetMarketById(new MarketId(marketId.Value)));

            var position = _mapper.Map<IPosition>(orderWithMarket);

            return position;
        }

        public async Task<IList<IPosition>> GetOpenPositions(int tradingAccountId, int? maxResults = null, CancellationToken ct = default(CancellationToken))
        {
            var orders = await GetOpenPositionsRawDTO(tradingAccountId, maxResults, ct);

            // The CiException is built only to be logged. It is not thrown, so the caller receives
            // null.
            if (orders.ActiveOrders == null)
            {
                var errorMessage = "Something went wrong when getting open positions from the API. orders.ActiveOrders is null";
                var exception = new CiException(errorMessage);
                AnotarLogger.ErrorException("Method: 'Task<IList<IPosition>> GetOpenPositions(Int32, Nullable<Int32>, CancellationToken)'. Line: ~95. " + errorMessage, exception);
                return null;
            }

            // Only orders of type Market are kept. For example, three active orders with one
            // non-market order pass two orders to the factory.
            var activePositions = orders.ActiveOrders.Where(o => o.TypeId == OrderType.Market).ToList();
            var ordersAggregate = await _orderWithMarketFactory.PairOrdersWithMarkets(activePositions, ct);
            // Mapping runs before the null check, so when the aggregate or the mapped list is
            // null, the error is logged but positions is still returned as it stands.
            var positions = _mapper.Map<IList<IPosition>>(ordersAggregate);
            if (ordersAggregate == null || positions == null)
            {
                var errorMessage =
                    $"Something went wrong when getting open positions. Aggregate: {ordersAggregate != null}. Positions: {positions != null}";
                var exception = new CiException(errorMessage);
                AnotarLogger.ErrorException("Method: 'Task<IList<IPosition>> GetOpenPositions(Int32, Nullable<Int32>, CancellationToken)'. Line: ~109. " + errorMessage, exception);
            }
            return positions;
        }

        public async Task<IList<IPosition>> GetPositionsV2(int clientAccountId, int? maxResults = null, CancellationToken ct = default(CancellationToken))
        {
            // The helper returns a null Task when there is no user. The check must come before the
            // await, because awaiting null throws NullReferenceException.
            var ordersTask = GetOpenPositionsV2RawDTO(clientAccountId, maxResults, ct);
            if (ordersTask == null) { return null; }
            var orders = await ordersTask;

            var pairdOrders =
                await _orderWithMarketFactory.PairOrdersWithMarkets(orders, ct);

            var ordersAggregate = pairdOrders;

            // Unlike GetOpenPositions, this path applies no order-type filter and does no null
            // logging.
            var positions = _mapper.Map<IList<IPosition>>(ordersAggregate);
            return positions;
        }

        private Task<ListActiveOrdersResponseDTO> GetOpenPositionsRawDTO(int tradingAccountId, int? maxResults = null, CancellationToken ct = default(CancellationToken))
        {
            // The request asks for positions only, not orders, and maxResults is passed through
            // unchanged.
            var request = new ListActiveOrdersRequestDTO()
            {
                MaxResults = maxResults,
                TradingAccountId = tradingAccountId,
                IncludeOrders = false,
                IncludePositions = true
            };
            var orders = _tradesAndOrdersEndpoint.Value.ListActiveOrders(request, ct);
            return orders;
        }

        private Task<List<ApiPositionV2DTO>> GetOpenPositionsV2RawDTO(int clientAccountId, int? maxResults = null, CancellationToken ct = default(CancellationToken))
        {
            // A user must be available, or a null task is returned. The request itself uses the
            // clientAccountId argument rather than the user's account.
            if (!_userRepository.TryGetUser(out var user)) { return null; }

            // maxResults is sent as Limit. When it is null, the request has no limit value.
            var request = new GetPositionsV2RequestDTO()
            {
                Limit = maxResults,
                ClientAccountId = clientAccountId

            };
            var orders = _tradesAndOrdersEndpoint.Value.GetPositionsV2(request, ct);
            return orders;
        }
    }
}
