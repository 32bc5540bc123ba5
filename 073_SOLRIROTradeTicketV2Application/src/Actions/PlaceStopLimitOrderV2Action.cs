/*
 * Places a stop-limit order, optionally behind a confirmation screen. Execute first asks the
 * confirmation service whether confirmation is needed; if not, it builds the request and sends it
 * to the order data service straight away. Otherwise it gives the confirmation screen a callback
 * that performs that same placement, then waits for the screen's result. The request is built from
 * the parameters, with the transaction type and order applicability translated by the mapper into
 * the order-request enums.
 */
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Factories;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.NavigationResults;
using SOLRIRO.TradeTicketV2.Application.Services.DataServices;
using SOLRIRO.TradeTicketV2.Application.Services.OperationConfirmations.Interfaces;
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using FenvaRex.Domain.Enums;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;

namespace SOLRIRO.TradeTicketV2.Application.Actions
{
    public class PlaceStopLimitOrderV2Action: GuardedResultAction<IPlaceStopLimitOrderV2ActionParams, IPlaceOrderV2Response>,
                                                IPlaceStopLimitOrderV2Action
    {
        private readonly ICashEquityOperationConfirmationService _cashEquityOperationConfirmationService;
        private readonly ITradeOrderConfirmationV2ParamsFactory _tradeOrderConfirmationParamsFactory;
        private readonly IStopLimitOrderCreateRequestV2Factory _stopLimitOrderCreateRequestV2Factory;
        private readonly IOrderDataService _orderDataService;
        private readonly IMapper _mapper;

        public PlaceStopLimitOrderV2Action(IStopLimitOrderCreateRequestV2Factory stopLimitOrderCreateRequestV2Factory,
                                           IOrderDataService orderDataService,
                                           IMapper mapper,
                                           ITradeOrderConfirmationV2ParamsFactory tradeOrderConfirmationParamsFactory,
                                           ICashEquityOperationConfirmationService cashEquityOperationConfirmationService)
        {
            _stopLimitOrderCreateRequestV2Factory = stopLimitOrderCreateRequestV2Factory;
            _orderDataService = orderDataService;
            _mapper = mapper;
            _tradeOrderConfirmationParamsFactory = tradeOrderConfirmationParamsFactory;
            _cashEquityOperationConfirmationService = cashEquityOperationConfirmationService;
        }

        /// <summary>
        /// Returns null only when the confirmation outcome is Cancelled; Success and every other
        /// outcome pass on the response the confirmation result carries, which may itself describe
        /// a failure.
        /// </summary>
        protected override async Task<IPlaceOrderV2Response> Execute(IPlaceStopLimitOrderV2ActionParams parameter,
                                                                      CancellationToken cancellationToken = default)
        {
            if (!await _cashEquityOperationConfirmationService.ShouldAskConfirmation())
            {
                return await Execute(parameter);
            }

            // Nothing is sent to the order data service from here; the order is placed only when
            // the confirmation side invokes the callback.
            ITradeOrderV2ConfirmationViewModelParams confirmationScreenParams =
                _tradeOrderConfirmationParamsFactory.Create(parameter, () => Execute(parameter));

            var result = await _cashEquityOperationConfirmationService.NavigateToConfirmation(confirmationScreenParams);

            return result.OrderV2ExecutionResult switch
            {
                OrderV2ExecutionResult.Success => result.PlaceOrderV2Response,
                OrderV2ExecutionResult.Cancelled => null,
                _ => result.PlaceOrderV2Response
            };
        }

        /// <summary>
        /// A null result from the data service becomes a response whose inner status is Failed with
        /// an empty message and false as the last argument, so this path never hands back null.
        /// </summary>
        private async Task<IPlaceOrderV2Response> Execute(IPlaceStopLimitOrderV2ActionParams parameter)
        {
            IStopLimitOrderCreateRequestV2 request = CreateRequest(parameter);

            IPlaceOrderV2Response result = await _orderDataService.PlaceStopLimitOrderV2(request);

            return result ?? new PlaceOrderV2Response(new PlaceOrderResponse(null, PlaceOrderStatus.Failed, string.Empty), null, false);
        }

        /// <summary>
        /// GTT orders take the explicit UTC expiry, read through .Value, so the parameters must
        /// carry an expiry when applicability is Gtt. Every other applicability is mapped to an
        /// OrderExpiryType and goes through Create, which takes no expiry date. The transaction
        /// type is mapped to OrderV2Type on both paths.
        /// </summary>
        private IStopLimitOrderCreateRequestV2 CreateRequest(IPlaceStopLimitOrderV2ActionParams parameter)
        {
            var orderType = _mapper.Map<OrderV2Type>(parameter.TransactionType);

            if (parameter.OrderApplicability == OrderApplicability.Gtt)
            {
                return _stopLimitOrderCreateRequestV2Factory.CreateForGtt(parameter.Market,
                                                                           parameter.TriggerPrice,
                                                                           parameter.Direction,
                                                                           orderType,
                                                                           parameter.Quantity,
                                                                           parameter.OrderExpiryDateTimeUtc.Value,
                                                                           parameter.TransactionId);
            }
            var orderExpiryType = _mapper.Map<OrderExpiryType>(parameter.OrderApplicability);

            return _stopLimitOrderCreateRequestV2Factory.Create(parameter.Market,
                                                                parameter.TriggerPrice,
                                                                parameter.Direction,
                                                                orderType,
                                                                parameter.Quantity,
                                                                orderExpiryType,
                                                                parameter.TransactionId);
        }
    }
}
