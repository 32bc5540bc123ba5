using System;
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
    /// <summary>Places an exchange (DMA) trade: a market order on the user's DMA trading account, filled at once or cancelled.</summary>
    [SingleInstanceIoCRegistration(false)]
    public class DMATradeRepository : IDMATradeRepository
    {
        private readonly IDMAEndpoint _dmaEndpoint;
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;

        public DMATradeRepository(IDMAEndpoint dmaEndpoint, IUserRepository userRepository, IMapper mapper)
        {
            _dmaEndpoint = dmaEndpoint;
            _userRepository = userRepository;
            _mapper = mapper;
        }

        public async Task<ITradeOrder> PlaceTrade(ITradeRequest tradeRequest)
        {
            var response = await _dmaEndpoint.NewOrder(new DMAOrderRequestDTO
            {
                Order = new SOLRIRO.FenvaRex.Endpoints.DMA.DTO.DMAOrder
                {
                    TradingAccountId = _userRepository.GetUser().GetTradingAccountId(Models.Enums.AccountType.DMA),
                    ClientOrderId = Guid.NewGuid().ToString("N"),
                    MarketId = tradeRequest.Market.Id,
                    Direction = tradeRequest.Direction == Direction.Sell ? DmaDirection.Sell : DmaDirection.Buy,
                    OrderType = DmaOrderType.Market,
                    Quantity = tradeRequest.Quantity,
                    TimeInForce = TimeInForce.ImmediateOrCancel,
                    PositionMethodId = (tradeRequest as TradeRequest)?.PositionMethod is { } method ? (int)method : null,
                    TransactionDateTime = DateTimeProvider.UtcNow,
                },
            });

            return _mapper.Map<ITradeOrder>(response);
        }
    }
}
