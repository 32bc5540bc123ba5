/*
 * Requests a simulation of a stop-limit order. After the cancellation and input checks, it maps
 * the transaction type to an order type, builds a stop-limit create request with a fixed
 * good-for-day expiry, and sends it with the cancellation token to the simulation service. The
 * result is null whenever the checks stop the call.
 */
using MapsterMapper;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Factories;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.Services.DataServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Domain.Services.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using FenvaRex.Mobile.Core.Enums;

namespace SOLRIRO.TradeTicketV2.Application.Actions
{
    public class RequestV2SimulationStopLimitOrderAction : GuardedResultAction<IRequestV2SimulationStopLimitOrderParam,
        IPlaceOrderResponse>, IRequestV2SimulationStopLimitOrderAction
    {
        private readonly IOrderSimulationService _orderSimulationService;
        private readonly IStopLimitOrderCreateRequestV2Factory _orderRequestV2Factory;
        private readonly IMapper _mapper;

        public RequestV2SimulationStopLimitOrderAction(IOrderSimulationService orderSimulationService,
            IStopLimitOrderCreateRequestV2Factory orderRequestV2Factory, IMapper mapper)
        {
            _orderSimulationService = orderSimulationService;
            _orderRequestV2Factory = orderRequestV2Factory;
            _mapper = mapper;
        }

        protected override async Task<IPlaceOrderResponse> Execute(
            IRequestV2SimulationStopLimitOrderParam parameter,
            CancellationToken cancellationToken = default)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return null;
            }

            var quantity = parameter.Quantity;
            var price = parameter.Price;

            // Quantity and price must both be present and non-negative. Zero is accepted for
            // either, so a price of 0 with a quantity of 5 is simulated, while a price of -0.01
            // returns null.
            if (!quantity.HasValue || !price.HasValue ||
                quantity.Value < 0 || price.Value < 0)
            {
                return null;
            }

            IMarket market = parameter.Market;
            var direction = parameter.Direction;

            IStopLimitOrderCreateRequestV2 createRequestStopLimitOrderSimulation =
                CreateStopLimitOrderRequest(market, direction, quantity.Value, price.Value,
                    parameter.TransactionType, parameter.TransactionId);

            return await _orderSimulationService.SimulateOrderV2(createRequestStopLimitOrderSimulation,
                cancellationToken);
        }

        /// <summary>
        /// The price goes in the argument position that the place action fills with the trigger
        /// price. Expiry is always GoodForDay here, whatever applicability the real order uses, so
        /// a simulation never goes through the GTT factory method.
        /// </summary>
        private IStopLimitOrderCreateRequestV2 CreateStopLimitOrderRequest(IMarket market,
                                                                           Direction direction,
                                                                           decimal quantity,
                                                                           decimal price, 
                                                                           TransactionTypeV2 transactionType, 
                                                                           Guid transactionId)
        {
          // Same mapping as in the place action, so a simulated and a placed order of the same
          // transaction type get the same OrderV2Type.
          var orderType = _mapper.Map<OrderV2Type>(transactionType);

          return _orderRequestV2Factory.Create(market,
                                               price,
                                               direction,
                                               orderType,
                                               quantity,
                                               OrderExpiryType.GoodForDay, 
                                               transactionId);
        }
    }
}
