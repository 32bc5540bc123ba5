/*
 * Sends trades, position closes and V2 orders. Classic trades go to the trades and orders endpoint
 * as DTOs filled by TradeRequestDTO, and responses come back mapped to ITradeOrder. ClosePosition
 * goes to the DMA endpoint instead. Each V2 call builds one order item and passes it to the static
 * PlaceOrderV2, which sets market, account and token, sends the item and wraps the status;
 * OrderRepository uses the same static helpers.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Domain.Models.OrderRequestsV2;
using FenvaRex.Domain.Repositories.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Endpoints.DMA;
using SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using Direction = FenvaRex.Domain.Enums.Direction;

namespace FenvaRex.Domain.Adapter.Repositories
{
    [SingleInstanceIoCRegistration(false)]
    public class TradeRepository : ITradeRepository, IPositionRepository
    {
        private readonly System.Lazy<ITradesAndOrdersEndpoint> _tradesAndOrdersEndpoint;
        private readonly IDMAEndpoint _dmaEndpoint;
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;

        public TradeRepository(System.Lazy<ITradesAndOrdersEndpoint> tradesAndOrdersEndpoint, IDMAEndpoint dmaEndpoint, IUserRepository userRepository,
            IMapper mapper)
        {
            _tradesAndOrdersEndpoint = tradesAndOrdersEndpoint;
            _dmaEndpoint = dmaEndpoint;
            _userRepository = userRepository;
            _mapper = mapper;
        }

        public async Task<ITradeOrder> PlaceTrade(ITradeRequest tradeRequest)
        {
            // A request that is not a TradeRequest still sends market, direction, quantity and
            // account, with defaults for the trade options.
            var request = TradeRequestDTO(new NewTradeOrderRequestDTO(), tradeRequest, tradeRequest as TradeRequest);
            return _mapper.Map<ITradeOrder>(await _tradesAndOrdersEndpoint.Value.PlaceTrade(request));
        }

        public async Task<ITradeOrder> UpdateTrade(IUpdateTradeRequest tradeRequest)
        {
            // Both casts must succeed for the trade options to be used; OrderId always comes from
            // the interface.
            var trade = (tradeRequest as UpdateTradeRequest)?.TradeRequest as TradeRequest;
            var request = TradeRequestDTO(new UpdateTradeOrderRequestDTO { OrderId = tradeRequest.OrderId }, tradeRequest, trade);
            return _mapper.Map<ITradeOrder>(await _tradesAndOrdersEndpoint.Value.UpdateTrade(request));
        }

        public async Task<ITradeOrder> ClosePosition(ClosePositionRequest request)
        {
            var response = await _dmaEndpoint.CloseTrade(new DMACloseTradeRequestDTO
            {
                MarketId = request.MarketId,
                Direction = request.Direction.ToString(),
                Close = request.PositionIds,
                Quantity = request.Quantity,
                BidPrice = request.Bid,
                OfferPrice = request.Offer,
                AuditId = request.AuditId,
                TradingAccountId = request.TradingAccountId,
            });

            return _mapper.Map<ITradeOrder>(response);
        }

        public Task<IPlaceOrderResponse> PlaceTradeV2(ITradeRequestV2 request, CancellationToken cancellationToken = default) =>
            PlaceOrderV2(request, MarketTradeItem(request), cancellationToken);

        internal static OrderV2RequestItemDTO MarketTradeItem(ITradeRequestV2 request)
        {
            // Hard cast: a request of any other type throws InvalidCastException; the same holds
            // in TradeAgainstQuote and PlaceRfqOrderV2.
            var trade = (TradeRequestV2)request;
            return new OrderV2RequestItemDTO
            {
                OrderDirectionId = ToOrderDirection(trade.Direction),
                Quantity = trade.Quantity,
                OrderTypeId = OrderV2Type.Market,
                ExecutionPolicyId = ExecutionPolicyType.MarketOrder,
            };
        }

        public Task<IPlaceOrderResponse> TradeAgainstQuote(ITradeAgainstQuoteRequestV2 request, CancellationToken cancellationToken = default)
        {
            var trade = (TradeAgainstQuoteRequestV2)request;
            return PlaceOrderV2(request, new OrderV2RequestItemDTO
            {
                OrderId = trade.QuoteId,
                Level = trade.TriggerPrice,
                OrderTypeId = OrderV2Type.Market,
                ExecutionPolicyId = ExecutionPolicyType.TradeAgainstQuote,
            }, cancellationToken);
        }

        public Task<IPlaceOrderResponse> PlaceRfqOrderV2(IRfqOrderRequestV2 request, CancellationToken cancellationToken = default)
        {
            var order = (RfqOrderRequestV2)request;
            return PlaceOrderV2(request, new OrderV2RequestItemDTO
            {
                OrderDirectionId = ToOrderDirection(order.Direction),
                Quantity = order.Quantity,
                OrderTypeId = OrderV2Type.Market,
                ExecutionPolicyId = ExecutionPolicyType.RequestForQuote,
            }, cancellationToken);
        }

        /// <summary>
        /// Any direction other than Sell becomes Buy.
        /// </summary>
        internal static OrderDirectionType ToOrderDirection(Direction direction) =>
            direction == Direction.Sell ? OrderDirectionType.Sell : OrderDirectionType.Buy;

        internal static async Task<IPlaceOrderResponse> PlaceOrderV2(ITradesAndOrdersEndpoint endpoint, IUserRepository userRepository, IMapper mapper,
            IOrderRequestV2 request, OrderV2RequestItemDTO item, CancellationToken cancellationToken, bool simulation = false)
        {
            // These assignments overwrite any market, account or token the caller set on the item.
            item.MarketId = request.Market.Id;
            item.TradingAccountId = TransactionRequestDTOFactory.GetTradingAccountId(userRepository, mapper, request.Market);
            // The same TransactionId is both the item's token and the request's transaction id.
            item.OrderRequestToken = request.TransactionId;
            // Each request carries a single item, and Simulation stays false unless a caller
            // passes true.
            var response = await endpoint.PlaceOrder(new OrderV2RequestDTO
            {
                Orders = new List<OrderV2RequestItemDTO> { item },
                Simulation = simulation,
                TransactionId = request.TransactionId,
            }, cancellationToken);

            // Only request id, status and reason are kept from the response.
            return new PlaceOrderResponse(response.RequestId, response.Status, response.Reason);
        }

        private Task<IPlaceOrderResponse> PlaceOrderV2(IOrderRequestV2 request, OrderV2RequestItemDTO item, CancellationToken cancellationToken) =>
            PlaceOrderV2(_tradesAndOrdersEndpoint.Value, _userRepository, _mapper, request, item, cancellationToken);

        /// <summary>
        /// The constraint lets this one method also fill UpdateTradeOrderRequestDTO, which derives
        /// from NewTradeOrderRequestDTO; it returns the same instance it was given.
        /// </summary>
        private T TradeRequestDTO<T>(T dto, ITradeRequest tradeRequest, TradeRequest trade) where T : NewTradeOrderRequestDTO
        {
            dto.MarketId = tradeRequest.Market.Id;
            dto.Direction = TransactionRequestDTOFactory.ToApiDirection(tradeRequest.Direction);
            dto.Quantity = tradeRequest.Quantity;
            dto.TradingAccountId = TransactionRequestDTOFactory.GetTradingAccountId(_userRepository, _mapper, tradeRequest.Market);
            // With a null trade, AutoRollover is false, PositionMethodId is 0 from the enum
            // default, Reference is null, and the if-done order is built from a null limit
            // request.
            dto.AutoRollover = trade?.IsAutoRolloverSelected ?? false;
            dto.PositionMethodId = (int)(trade?.PositionMethod ?? default);
            dto.Reference = trade?.OrderReference;
            dto.IfDone = TransactionRequestDTOFactory.GetIfDone(tradeRequest, trade?.LimitRequest);
            return dto;
        }
    }
}
