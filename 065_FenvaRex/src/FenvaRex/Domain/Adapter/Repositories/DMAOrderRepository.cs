/*
 * Places and cancels DMA orders and trades through the DMA endpoint and maps each response to
 * ITradeOrder. PlaceOrder and PlaceTrade preset the order-type fields and hand the order to
 * NewOrder. NewOrder fills in the account, id, market, direction, quantity and time, then sends
 * the order.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.FenvaRex.Endpoints.DMA;
using SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Request;
using DmaDirection = SOLRIRO.FenvaRex.Endpoints.DMA.Enums.Direction;
using DmaOrderType = SOLRIRO.FenvaRex.Endpoints.DMA.Enums.OrderType;
using TimeInForce = SOLRIRO.FenvaRex.Endpoints.DMA.Enums.TimeInForce;

namespace FenvaRex.Domain.Adapter.Repositories
{
    [SingleInstanceIoCRegistration(false)]
    public class DMAOrderRepository : IDMAOrderRepository, IDMATradeRepository
    {
        private readonly IDMAEndpoint _dmaEndpoint;
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;

        public DMAOrderRepository(IDMAEndpoint dmaEndpoint, IUserRepository userRepository, IMapper mapper)
        {
            _dmaEndpoint = dmaEndpoint;
            _userRepository = userRepository;
            _mapper = mapper;
        }

        public Task<ITradeOrder> PlaceOrder(IOrderRequest orderRequest)
        {
            // A request that is not an OrderRequest gives null here, so the order falls back to
            // Day with no expiry date.
            var order = orderRequest as OrderRequest;
            return NewOrder(orderRequest, new SOLRIRO.FenvaRex.Endpoints.DMA.DTO.DMAOrder
            {
                OrderType = DmaOrderType.Limit,
                Price = orderRequest.TriggerPrice,
                TimeInForce = order?.OrderApplicability == OrderApplicability.GoodTillCancelled ? TimeInForce.GoodTillCancelled : TimeInForce.Day,
                ExpireDateTime = order?.ExpiryDateTime,
            });
        }

        public Task<ITradeOrder> PlaceTrade(ITradeRequest tradeRequest) =>
            NewOrder(tradeRequest, new SOLRIRO.FenvaRex.Endpoints.DMA.DTO.DMAOrder
            {
                OrderType = DmaOrderType.Market,
                TimeInForce = TimeInForce.ImmediateOrCancel,
                PositionMethodId = (tradeRequest as TradeRequest)?.PositionMethod is { } method ? (int)method : null,
            });

        public async Task<ITradeOrder> CancelOrder(string clientOrderId, int tradingAccountId, int marketId, CancellationToken cancellationToken = default)
        {
            var response = await _dmaEndpoint.CancelOrder(new DMACancelOrderRequestDTO
            {
                TradingAccountId = tradingAccountId,
                ClientOrderId = clientOrderId,
                CancelClientOrderId = Guid.NewGuid().ToString("N"),
                MarketId = marketId,
            }, cancellationToken);

            return _mapper.Map<ITradeOrder>(response);
        }

        private async Task<ITradeOrder> NewOrder(ITransactionRequest request, SOLRIRO.FenvaRex.Endpoints.DMA.DTO.DMAOrder order)
        {
            // Always the user's DMA trading account; the fields set here overwrite any values the
            // callers set.
            order.TradingAccountId = _userRepository.GetUser().GetTradingAccountId(Models.Enums.AccountType.DMA);
            order.ClientOrderId = Guid.NewGuid().ToString("N");
            order.MarketId = request.Market.Id;
            // Any direction other than Sell is sent as Buy.
            order.Direction = request.Direction == Direction.Sell ? DmaDirection.Sell : DmaDirection.Buy;
            order.Quantity = request.Quantity;
            order.TransactionDateTime = DateTimeProvider.UtcNow;
            var response = await _dmaEndpoint.NewOrder(new DMAOrderRequestDTO { Order = order });

            return _mapper.Map<ITradeOrder>(response);
        }
    }
}
