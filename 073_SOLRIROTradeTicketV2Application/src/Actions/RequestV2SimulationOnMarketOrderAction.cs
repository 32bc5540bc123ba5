/*
 * Requests a simulation of a market trade: it checks cancellation and quantity, builds a trade
 * request with the same factory the real trade placement uses, and passes it with the cancellation
 * token to the simulation service.
 */
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Factories;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.Services.DataServices;
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Domain.Services.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using PlaceOrderResponse = FenvaRex.Domain.Models.PlaceOrderResponse;

namespace SOLRIRO.TradeTicketV2.Application.Actions
{
    public class RequestV2SimulationOnMarketOrderAction(IOrderSimulationService orderSimulationService,
        ITradeRequestV2Factory tradeRequestV2Factory
        ) : GuardedResultAction<RequestV2SimulationMarketOrderParams, IPlaceOrderResponse>,
            IRequestV2SimulationOnMarketOrderAction, IGuardedResultAction<RequestV2SimulationMarketOrderParams,
                IPlaceOrderResponse>
    {
        private readonly ITradeRequestV2Factory _tradeRequestV2Factory = tradeRequestV2Factory;
        private readonly IOrderSimulationService _orderSimulationService = orderSimulationService;

        /// <summary>
        /// A null return means the checks stopped the call before any request was built, not a
        /// response from the service.
        /// </summary>
        protected override async Task<IPlaceOrderResponse> Execute(RequestV2SimulationMarketOrderParams parameter,
                                                                    CancellationToken cancellationToken = default)
        {
            // Checking the token first avoids building a request for a call that is already
            // cancelled.
            if (cancellationToken.IsCancellationRequested)
            {
                return null;
            }

            var quantity = parameter.Quantity;

            // A missing or negative quantity returns null; zero passes, so a quantity of 0 is
            // still simulated while -1 is not.
            if (!quantity.HasValue || quantity.Value < 0)
            {
                return null;
            }

            ITradeRequestV2 createRequestV2Simulation = _tradeRequestV2Factory.Create(parameter.Direction, 
                                        quantity.Value,
                                        parameter.Market,
                                        parameter.TransactionId);

            // The token is forwarded, so cancellation after this point is left to the simulation
            // service.
            return await _orderSimulationService.SimulateTradeV2(createRequestV2Simulation, cancellationToken);
        }
    }
}
