/*
 * Places, updates and cancels stop-limit orders, and returns each repository response together
 * with the order change for its transaction. Placing starts a session with the one-argument
 * StartSession overload, and cancelling starts one of type CloseOrder. Updating starts no session.
 * Each public method passes a private call to ExecuteRequestWrapper, which may wait for the
 * matching change. All three private calls send their own request type through the repository's
 * PlaceStopLimitOrderV2. A GeneralError status calls CancelAwaiting, so the wrapper stops waiting
 * for a change and returns a null one.
 */
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using FenvaRex.Mobile.Core.Services.TradeV2.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.TradeTicketV2.Application.Services.DataServices.Base;
using SOLRIRO.TradeTicketV2.Application.Models;

namespace SOLRIRO.TradeTicketV2.Application.Services.DataServices;

public class OrderDataService : DataServiceBase, IOrderDataService
{
	private readonly IOrderRepository _orderRepository;

	public OrderDataService(IOrderRepository orderRepository, IGlobalLSUpdatesService globalLSUpdatesService, IOrderV2SessionService orderV2SessionService)
		: base(globalLSUpdatesService, orderV2SessionService)
	{
		_orderRepository = orderRepository;
	}

	public async Task<IPlaceOrderV2Response> PlaceStopLimitOrderV2(IStopLimitOrderCreateRequestV2 request, CancellationToken cancellationToken = default(CancellationToken))
	{
		// The session is started before the request, keyed by the same TransactionId that the
		// wrapper uses to match the delivered change.
		OrderV2SessionService.StartSession(request.TransactionId);
		var (placeOrderResponse, orderV2Change) = await ExecuteRequestWrapper(request.TransactionId, request, ExecutePlaceStopLimitOrderV2, cancellationToken);
		// The change may be null, either because the transaction id was empty or because the wait
		// was cancelled.
		return new PlaceOrderV2Response(placeOrderResponse, orderV2Change);
	}

	public async Task<IPlaceOrderV2Response> UpdateStopLimitOrderV2(IStopLimitOrderUpdateRequestV2 request, CancellationToken cancellationToken = default(CancellationToken))
	{
		// No session is started for an update; only the wrapper's change matching applies.
		var (placeOrderResponse, orderV2Change) = await ExecuteRequestWrapper(request.TransactionId, request, ExecuteUpdateStopLimitOrderV2, cancellationToken);
		return new PlaceOrderV2Response(placeOrderResponse, orderV2Change);
	}

	public async Task<IPlaceOrderV2Response> CancelStopLimitOrderV2(IStopLimitOrderCancelRequestV2 request, CancellationToken cancellationToken = default(CancellationToken))
	{
		// Cancelling marks the session as CloseOrder, whereas placing uses StartSession's default.
		OrderV2SessionService.StartSession(request.TransactionId, OrderV2SessionType.CloseOrder);
		var (placeOrderResponse, orderV2Change) = await ExecuteRequestWrapper(request.TransactionId, request, ExecuteCancelOrderV2, cancellationToken);
		return new PlaceOrderV2Response(placeOrderResponse, orderV2Change);
	}

	private async Task<IPlaceOrderResponse> ExecutePlaceStopLimitOrderV2(IStopLimitOrderCreateRequestV2 request, CancellationToken cancellationToken = default(CancellationToken))
	{
		IPlaceOrderResponse result = await _orderRepository.PlaceStopLimitOrderV2(request, cancellationToken);
		if (result.PlaceOrderStatus == PlaceOrderStatus.GeneralError)
		{
			// Without this call the wrapper would keep waiting for a change tied to a request that
			// failed; the response is still returned to the caller.
			CancelAwaiting();
		}
		return result;
	}

	private async Task<IPlaceOrderResponse> ExecuteUpdateStopLimitOrderV2(IStopLimitOrderUpdateRequestV2 request, CancellationToken cancellationToken = default(CancellationToken))
	{
		IPlaceOrderResponse result = await _orderRepository.PlaceStopLimitOrderV2(request, cancellationToken);
		if (result.PlaceOrderStatus == PlaceOrderStatus.GeneralError)
		{
			// Same rule as placing: an error response ends the wait with a null change.
			CancelAwaiting();
		}
		return result;
	}

	private async Task<IPlaceOrderResponse> ExecuteCancelOrderV2(IStopLimitOrderCancelRequestV2 request, CancellationToken cancellationToken = default(CancellationToken))
	{
		IPlaceOrderResponse result = await _orderRepository.PlaceStopLimitOrderV2(request, cancellationToken);
		if (result.PlaceOrderStatus == PlaceOrderStatus.GeneralError)
		{
			// Same rule again for the cancel request, whose error also ends the wait.
			CancelAwaiting();
		}
		return result;
	}
}
