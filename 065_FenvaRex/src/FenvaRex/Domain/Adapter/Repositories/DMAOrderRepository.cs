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
    /// <summary>
    /// Places and cancels exchange (DMA) orders on the user's DMA trading account. A new order is a limit order at its
    /// trigger price under a new client order id, good for the day unless it is good till cancelled.
    /// </summary>
    [SingleInstanceIoCRegistration(false)]
    public class DMAOrderRepository : IDMAOrderRepository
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

        public async Task<ITradeOrder> PlaceOrder(IOrderRequest orderRequest)
        {
            var order = orderRequest as OrderRequest;
            var response = await _dmaEndpoint.NewOrder(new DMAOrderRequestDTO
            {
                Order = new SOLRIRO.FenvaRex.Endpoints.DMA.DTO.DMAOrder
                {
                    TradingAccountId = _userRepository.GetUser().GetTradingAccountId(Models.Enums.AccountType.DMA),
                    ClientOrderId = Guid.NewGuid().ToString("N"),
                    MarketId = orderRequest.Market.Id,
                    Direction = orderRequest.Direction == Direction.Sell ? DmaDirection.Sell : DmaDirection.Buy,
                    OrderType = DmaOrderType.Limit,
                    Quantity = orderRequest.Quantity,
                    Price = orderRequest.TriggerPrice,
                    TimeInForce = order?.OrderApplicability == OrderApplicability.GoodTillCancelled ? TimeInForce.GoodTillCancelled : TimeInForce.Day,
                    ExpireDateTime = order?.ExpiryDateTime,
                    TransactionDateTime = DateTimeProvider.UtcNow,
                },
            });

            return _mapper.Map<ITradeOrder>(response);
        }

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
    }
}
