/*
 * Updates an existing stop-limit order while tracking the update in a session. Execute builds the
 * update request, opens a session keyed by the transaction id with the order id, market name,
 * direction, quantity and trigger price, then sends the request to the order data service. The
 * session is ended here only when the update returns null or a Failed status; any other response
 * leaves it open.
 */
using MapsterMapper;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Services;
using SOLRIRO.TradeTicketV2.Application.Services.DataServices;
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using FenvaRex.Domain.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;

namespace SOLRIRO.TradeTicketV2.Application.Actions
{
    public class UpdateStopLimitOrderV2Action : GuardedResultAction<IUpdateStopLimitOrderV2ActionParams,
        IPlaceOrderV2Response>, IUpdateStopLimitOrderV2Action
    {
        private readonly IUpdateCashEquityOrderSessionManager _updateCashEquityOrderSessionManager;
        private readonly IStopLimitOrderUpdateRequestV2Factory _stopLimitOrderUpdateRequestV2Factory;
        private readonly IOrderDataService _orderDataService;
        private readonly IMapper _mapper;

        public UpdateStopLimitOrderV2Action(IUpdateCashEquityOrderSessionManager updateCashEquityOrderSessionManager,
                                            IStopLimitOrderUpdateRequestV2Factory stopLimitOrderUpdateRequestV2Factory,
                                            IOrderDataService orderDataService,
                                            IMapper mapper)
        {
            _updateCashEquityOrderSessionManager = updateCashEquityOrderSessionManager;
            _stopLimitOrderUpdateRequestV2Factory = stopLimitOrderUpdateRequestV2Factory;
            _orderDataService = orderDataService;
            _mapper = mapper;
        }

        protected override async Task<IPlaceOrderV2Response> Execute(
            IUpdateStopLimitOrderV2ActionParams parameter,
            CancellationToken cancellationToken = default)
        {
            // Building the request before StartSession means a parameter problem in CreateRequest,
            // such as a Gtt order whose expiry is read through .Value without one set, throws
            // before any session is opened.
            IStopLimitOrderUpdateRequestV2 request = CreateRequest(parameter);

            _updateCashEquityOrderSessionManager.StartSession(parameter.TransactionId,
                parameter.OrderId,
                parameter.Market.Name,
                parameter.DirectionId,
                parameter.Quantity,
                parameter.TriggerPrice);

            IPlaceOrderV2Response result = await _orderDataService.UpdateStopLimitOrderV2(request, cancellationToken);

            // A null result short-circuits the check, so PlaceOrderResponse is read only on a
            // non-null result. Any status other than Failed keeps the session.
            if (result == null || result.PlaceOrderResponse.PlaceOrderStatus == PlaceOrderStatus.Failed)
            {
                _updateCashEquityOrderSessionManager.EndSession(parameter.TransactionId);
            }

            return result;
        }

        /// <summary>
        /// Follows the same split as the place action, but update requests take the order id and
        /// carry no order type: Gtt uses the explicit UTC expiry, and every other applicability is
        /// mapped to an OrderExpiryType.
        /// </summary>
        private IStopLimitOrderUpdateRequestV2 CreateRequest(IUpdateStopLimitOrderV2ActionParams parameter)
        {
            if (parameter.OrderApplicability == OrderApplicability.Gtt)
            {
                return _stopLimitOrderUpdateRequestV2Factory.CreateForGtt(parameter.OrderId,
                                                                           parameter.Market,
                                                                           parameter.TriggerPrice,
                                                                           parameter.Quantity,
                                                                           parameter.OrderExpiryDateTimeUtc.Value,
                                                                           parameter.TransactionId);
            }
            var orderExpiryType = _mapper.Map<OrderExpiryType>(parameter.OrderApplicability);

            return _stopLimitOrderUpdateRequestV2Factory.Create(parameter.OrderId,
                                                                parameter.Market,
                                                                parameter.TriggerPrice,
                                                                parameter.Quantity,
                                                                orderExpiryType,
                                                                parameter.TransactionId);
        }
    }
}
