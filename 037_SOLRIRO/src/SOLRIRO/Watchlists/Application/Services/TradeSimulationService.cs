/*
 * Simulates a trade by building a NewTradeOrderRequestDTO from the caller's market, quantity,
 * direction and hedge flag and sending it to the simulate endpoint. The reply is then reduced to a
 * QuickTradeSimulationResult. TransactionRequestDTOFactory supplies the API direction and the
 * trading account id, using this service's user repository and mapper.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Repositories;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;

namespace SOLRIRO.Watchlists.Application.Services
{
    public class TradeSimulationService : ITradeSimulationService
    {
        /// <summary>
        /// Status code in the endpoint's reply that counts as success; any other value gives
        /// IsSuccessful false.
        /// </summary>
        private const int AcceptedStatus = 1;

        private readonly ISimulateTradesAndOrdersEndpoint _simulateEndpoint;
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;

        public TradeSimulationService(ISimulateTradesAndOrdersEndpoint simulateEndpoint, IUserRepository userRepository, IMapper mapper)
        {
            _simulateEndpoint = simulateEndpoint;
            _userRepository = userRepository;
            _mapper = mapper;
        }

        public async Task<QuickTradeSimulationResult> ExecuteSimulation(IMarket market, MarketPrice marketPrice, decimal quantity, Direction direction, bool hedgeIsEnabled)
        {
            // Guard before any endpoint call: a null market, or a quantity of zero or below (say
            // 0m or -5m), returns a failed result with adjust value 0.
            if (market is null || quantity <= 0m)
            {
                return new QuickTradeSimulationResult(false, 0m);
            }

            // Hedge on sends PositionMethod.Hedge as an int, otherwise PositionMethod.OneWay.
            var response = await _simulateEndpoint.SimulateTrade(new NewTradeOrderRequestDTO
            {
                MarketId = market.Id,
                Direction = TransactionRequestDTOFactory.ToApiDirection(direction),
                Quantity = quantity,
                TradingAccountId = TransactionRequestDTOFactory.GetTradingAccountId(_userRepository, _mapper, market),
                PositionMethodId = (int)(hedgeIsEnabled ? PositionMethod.Hedge : PositionMethod.OneWay),
            });

            // Success only when Status equals 1; Adjust is passed through whatever the status is.
            return new QuickTradeSimulationResult(response.Status == AcceptedStatus, response.Adjust);
        }
    }
}
