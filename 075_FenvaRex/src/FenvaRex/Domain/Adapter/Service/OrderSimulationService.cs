/*
 * Asks the server to simulate trades and orders. SimulateTrade builds a NewTradeOrderRequestDTO
 * and sends it to the dedicated simulate endpoint. The V2 methods instead build an
 * OrderV2RequestItemDTO through TradeRepository or OrderRepository and send it through
 * TradeRepository.PlaceOrderV2 on the ordinary trades-and-orders endpoint with simulation set to
 * true. The user repository and mapper are passed along so the trading account can be resolved for
 * the market.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Repositories;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Domain.Models.OrderRequestsV2;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Domain.Adapter.Service
{
    public class OrderSimulationService : IOrderSimulationService
    {
        private readonly ISimulateTradesAndOrdersEndpoint _simulateEndpoint;
        private readonly ITradesAndOrdersEndpoint _tradesAndOrdersEndpoint;
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;

        public OrderSimulationService(ISimulateTradesAndOrdersEndpoint simulateEndpoint, ITradesAndOrdersEndpoint tradesAndOrdersEndpoint,
            IUserRepository userRepository, IMapper mapper)
        {
            _simulateEndpoint = simulateEndpoint;
            _tradesAndOrdersEndpoint = tradesAndOrdersEndpoint;
            _userRepository = userRepository;
            _mapper = mapper;
        }

        public Task<ApiSimulateTradeOrderResponseDTO> SimulateTrade(ITradeRequest tradeRequest, CancellationToken cancellationToken = default)
        {
            // Only a concrete TradeRequest carries auto-rollover, position method and a limit
            // request. For any other ITradeRequest these fall back to false, the default
            // PositionMethod cast to int, and a null limit request.
            var trade = tradeRequest as TradeRequest;
            return _simulateEndpoint.SimulateTrade(new NewTradeOrderRequestDTO
            {
                MarketId = tradeRequest.Market.Id,
                Direction = TransactionRequestDTOFactory.ToApiDirection(tradeRequest.Direction),
                Quantity = tradeRequest.Quantity,
                TradingAccountId = TransactionRequestDTOFactory.GetTradingAccountId(_userRepository, _mapper, tradeRequest.Market),
                AutoRollover = trade?.IsAutoRolloverSelected ?? false,
                PositionMethodId = (int)(trade?.PositionMethod ?? default),
                IfDone = TransactionRequestDTOFactory.GetIfDone(tradeRequest, trade?.LimitRequest),
            }, cancellationToken);
        }

        public Task<IPlaceOrderResponse> SimulateTradeV2(ITradeRequestV2 request, CancellationToken cancellationToken = default) =>
            Simulate(request, TradeRepository.MarketTradeItem(request), cancellationToken);

        /// <summary>
        /// Requires the request to be a StopLimitOrderCreateRequestV2, since any other
        /// implementation makes the cast throw.
        /// </summary>
        public Task<IPlaceOrderResponse> SimulateOrderV2(IStopLimitOrderCreateRequestV2 request, CancellationToken cancellationToken = default) =>
            Simulate(request, OrderRepository.CreateItem((StopLimitOrderCreateRequestV2)request), cancellationToken);

        /// <summary>
        /// Shared by both V2 paths. Passing simulation: true makes PlaceOrderV2 run as a
        /// simulation.
        /// </summary>
        private Task<IPlaceOrderResponse> Simulate(IOrderRequestV2 request, OrderV2RequestItemDTO item, CancellationToken cancellationToken) =>
            TradeRepository.PlaceOrderV2(_tradesAndOrdersEndpoint, _userRepository, _mapper, request, item, cancellationToken, simulation: true);
    }
}
