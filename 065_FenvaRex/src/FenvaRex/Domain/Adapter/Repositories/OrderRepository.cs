/*
 * Places, updates and cancels stop/limit orders through the trades and orders endpoint and maps
 * each response to ITradeOrder. PlaceStopLimitOrderV2 instead turns a V2 create, update or cancel
 * request into one order item and sends it through TradeRepository.PlaceOrderV2.
 * TransactionRequestDTOFactory supplies the shared details: API direction, the trading account for
 * the market and any if-done order.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Domain.Models.OrderRequestsV2;
using FenvaRex.Domain.Repositories.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;

namespace FenvaRex.Domain.Adapter.Repositories
{
    [SingleInstanceIoCRegistration(false)]
    public class OrderRepository : IOrderRepository
    {
        /// <summary>
        /// The endpoint is resolved on the first use of Value, not at construction.
        /// </summary>
        private readonly System.Lazy<ITradesAndOrdersEndpoint> _tradesAndOrdersEndpoint;
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;

        public OrderRepository(System.Lazy<ITradesAndOrdersEndpoint> tradesAndOrdersEndpoint, IUserRepository userRepository, IMapper mapper)
        {
            _tradesAndOrdersEndpoint = tradesAndOrdersEndpoint;
            _userRepository = userRepository;
            _mapper = mapper;
        }

        public async Task<ITradeOrder> PlaceOrder(IOrderRequest orderRequest)
        {
            // For a request that is not an OrderRequest, Applicability, expiry and the limit
            // request are null. Otherwise Applicability is sent as the enum member's name.
            var order = orderRequest as OrderRequest;
            var response = await _tradesAndOrdersEndpoint.Value.PlaceOrder(new NewStopLimitOrderRequestDTO
            {
                MarketId = orderRequest.Market.Id,
                Direction = TransactionRequestDTOFactory.ToApiDirection(orderRequest.Direction),
                Quantity = orderRequest.Quantity,
                TradingAccountId = TransactionRequestDTOFactory.GetTradingAccountId(_userRepository, _mapper, orderRequest.Market),
                TriggerPrice = orderRequest.TriggerPrice,
                Applicability = order?.OrderApplicability.ToString(),
                ExpiryDateTimeUTC = order?.ExpiryDateTime,
                IfDone = TransactionRequestDTOFactory.GetIfDone(orderRequest, order?.LimitRequest),
            });

            return _mapper.Map<ITradeOrder>(response);
        }

        public async Task<ITradeOrder> UpdateOrder(IUpdateOrderRequest orderRequest)
        {
            // Both casts must succeed, or the same null fallbacks as in PlaceOrder apply; OrderId,
            // market, direction and quantity always come from the interface.
            var order = (orderRequest as UpdateOrderRequest)?.OrderRequest as OrderRequest;
            var response = await _tradesAndOrdersEndpoint.Value.UpdateOrder(new UpdateStopLimitOrderRequestDTO
            {
                OrderId = orderRequest.OrderId,
                MarketId = orderRequest.Market.Id,
                Direction = TransactionRequestDTOFactory.ToApiDirection(orderRequest.Direction),
                Quantity = orderRequest.Quantity,
                TradingAccountId = TransactionRequestDTOFactory.GetTradingAccountId(_userRepository, _mapper, orderRequest.Market),
                TriggerPrice = orderRequest.TriggerPrice,
                Applicability = order?.OrderApplicability.ToString(),
                ExpiryDateTimeUTC = order?.ExpiryDateTime,
                IfDone = TransactionRequestDTOFactory.GetIfDone(orderRequest, order?.LimitRequest),
            });

            return _mapper.Map<ITradeOrder>(response);
        }

        public async Task<ITradeOrder> CancelOrder(int orderId, int tradingAccountId, int marketId)
        {
            var response = await _tradesAndOrdersEndpoint.Value.CancelOrder(new CancelOrderRequestDTO
            {
                OrderId = orderId,
                TradingAccountId = tradingAccountId,
                MarketId = marketId,
            });

            return _mapper.Map<ITradeOrder>(response);
        }

        public Task<IPlaceOrderResponse> PlaceStopLimitOrderV2(IOrderRequestV2 request, CancellationToken cancellationToken = default)
        {
            // Chosen by runtime type. An update sends order id, quantity, level and expiry, but no
            // direction or type. A cancel sends only the order id with quantity zero.
            var item = request switch
            {
                StopLimitOrderCreateRequestV2 create => CreateItem(create),
                StopLimitOrderUpdateRequestV2 update => new OrderV2RequestItemDTO
                {
                    OrderId = update.OrderId,
                    Quantity = update.Quantity,
                    Level = update.TriggerPrice,
                    ExpiryTypeId = update.OrderExpiryType,
                    ExpiryDateTimeUtc = update.OrderExpiryDateTimeUtc,
                },
                StopLimitOrderCancelRequestV2 cancel => new OrderV2RequestItemDTO { OrderId = cancel.OrderId, Quantity = 0m },
                _ => throw new System.ArgumentException($"Not a stop/limit order request: {request?.GetType().Name}", nameof(request)),
            };

            // Market, trading account and request token are added to the item there.
            return TradeRepository.PlaceOrderV2(_tradesAndOrdersEndpoint.Value, _userRepository, _mapper, request, item, cancellationToken);
        }

        /// <summary>
        /// Internal and static so other code can build create items; it sets no OrderId, market or
        /// account, which PlaceOrderV2 fills in.
        /// </summary>
        internal static OrderV2RequestItemDTO CreateItem(StopLimitOrderCreateRequestV2 create) => new()
        {
            OrderDirectionId = TradeRepository.ToOrderDirection(create.Direction),
            OrderTypeId = create.OrderType,
            Quantity = create.Quantity,
            Level = create.TriggerPrice,
            ExpiryTypeId = create.OrderExpiryType,
            ExpiryDateTimeUtc = create.OrderExpiryDateTimeUtc,
        };
    }
}
