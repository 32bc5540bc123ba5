/*
 * Closes a position by building position-closing trade parameters from the market and quantity. It
 * runs the close action that needs no additional interaction through that action's guarded entry
 * point and reduces the outcome to a boolean.
 */
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Actions;

public class ClosePositionV2Action : GuardedResultAction<IClosePositionV2Action.Parameter, bool>,
	IClosePositionV2Action
{
	private readonly IClosePositionV2WithoutAdditionalInteractionAction _closePositionV2WithoutAdditionalInteraction;

	public ClosePositionV2Action(IClosePositionV2WithoutAdditionalInteractionAction closePositionV2WithoutAdditionalInteraction)
	{
		_closePositionV2WithoutAdditionalInteraction = closePositionV2WithoutAdditionalInteraction;
	}

	protected override async Task<bool> Execute(IClosePositionV2Action.Parameter parameter,
		CancellationToken cancellationToken = default)
	{
		var placeTradeV2ActionParams = PlaceTradeV2ActionParams.PositionClosing(parameter.Market, parameter.Quantity);
		var request = await _closePositionV2WithoutAdditionalInteraction.ExecuteGuarded(placeTradeV2ActionParams, cancellationToken);
		
		// Returns true only when the response is non-null, its place-order status is Success and
		// the order ended Filled. A null response, a failed placement, or a successful placement
		// that is not filled all give false.
		return request?.PlaceOrderResponse?.PlaceOrderStatus == PlaceOrderStatus.Success && request.OrderStatus == global::FenvaRex.Domain.Enums.OrderStatus.Filled;
	}
}
