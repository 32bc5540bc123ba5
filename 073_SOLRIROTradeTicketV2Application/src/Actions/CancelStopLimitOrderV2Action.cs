/*
 * Cancels a stop or limit order after the user confirms in a destructive-style dialog, then
 * reports the submitted cancellation in a snackbar. Execute first awaits ConfirmCancellation and
 * stops if the Delete button was not chosen. Otherwise CancelStopLimitOrder loads the market,
 * refreshes its price from the price observer and sends a cancel request through the order data
 * service. Only a response with Success status triggers the snackbar, whose body GetOrderMessage
 * builds from the market name, direction, quantity and, for stop and limit types, the trigger
 * price.
 */
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using FenvaRex.Mobile.Core.Services.TradeV2.Snackbar;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Markets.Contracts.Services;
using IMarketPriceObserver = SOLRIRO.Markets.Contracts.Services.IMarketPriceObserver;
using IOrderDataService = SOLRIRO.TradeTicketV2.Application.Services.DataServices.IOrderDataService;

namespace SOLRIRO.TradeTicketV2.Application.Actions;

public class CancelStopLimitOrderV2Action : GuardedResultAction<ICancelStopLimitOrderV2ActionParams, IPlaceOrderV2Response>, ICancelStopLimitOrderV2Action
{
	private readonly IDialogService _dialogService;
	private readonly IMarketsRepository _marketsRepository;
	private readonly IMarketPriceObserver _marketPriceObserver;
	private readonly IOrdersV2SnackbarService _ordersV2SnackbarService;
	private readonly IOrderDataService _orderDataService;
	
	public CancelStopLimitOrderV2Action(
		IOrdersV2SnackbarService ordersV2SnackbarService,
		IOrderDataService orderDataService,
		IDialogService dialogService,
		IMarketsRepository marketsRepository,
		IMarketPriceObserver marketPriceObserver
	)
	{
		_ordersV2SnackbarService = ordersV2SnackbarService;
		_orderDataService = orderDataService;
		_dialogService = dialogService;
		_marketsRepository = marketsRepository;
		_marketPriceObserver = marketPriceObserver;
	}

	/// <summary>
	/// Execution is kept off the background thread, and this run shows both a dialog and a
	/// snackbar.
	/// </summary>
	protected override bool ShouldRunOnBackgroundThread => false;

	protected override async Task<IPlaceOrderV2Response> Execute(ICancelStopLimitOrderV2ActionParams parameter,
		CancellationToken cancellationToken = default)
	{
		// A declined dialog returns null before any market lookup or cancel request happens, so
		// callers must handle a null response.
		if (!await ConfirmCancellation().ConfigureAwait(false))
		{
			return null;
		}

		var response = await CancelStopLimitOrder(parameter, cancellationToken);
		// Null-conditional access makes a null response, or a null PlaceOrderResponse, count as
		// not successful. In that case no snackbar shows, but the response, possibly null, is
		// still returned.
		if (response?.PlaceOrderResponse?.PlaceOrderStatus == PlaceOrderStatus.Success)
		{
			var snackBarTitle = LocalizationProvider["RequestToDeleteOrderHasBeenSubmitted"];
			var snackBarBody = await GetOrderMessage(parameter);
			_ordersV2SnackbarService.ShowSnackbar("OrderV2IsCancelling",
				GetSnackbarMessage(snackBarTitle, snackBarBody));
		}

		return response;
	}

	private async Task<string> GetOrderMessage(ICancelStopLimitOrderV2ActionParams parameter)
	{
		var marketName = (await _marketsRepository.GetMarketById(parameter.MarketId)).Name;
		var operationType = parameter.Direction is global::FenvaRex.Domain.Enums.Direction.Buy
			? LocalizationProvider["Buy"]
			: LocalizationProvider["Sell"];

		var orderType = parameter.OrderType;
		// Stop and limit request types use the format that takes the trigger price as a fourth
		// argument. Any other order type falls back to the market-order format, which omits it.
		var message = orderType is OrderV2Type.StopOrderRequest or OrderV2Type.LimitOrderRequest
			? String.Format(LocalizationProvider["PlaceStopLimitOrderV2MessageFormat"],
			operationType,
			parameter.Quantity,
			marketName,
			parameter.TriggerPrice)
			: String.Format(LocalizationProvider["PlaceMarketOrderV2MessageFormat"],
				operationType,
				parameter.Quantity,
				marketName);

		return message;
	}

	private async Task<IPlaceOrderV2Response> CancelStopLimitOrder(ICancelStopLimitOrderV2ActionParams parameter,
		CancellationToken cancellationToken = default)
	{
		var market = await _marketsRepository.GetMarketById(parameter.MarketId, cancellationToken);
		var marketPrice = await _marketPriceObserver.GetMarketPrice(parameter.MarketId);
		// The market's price is refreshed from the observer before the market goes into the cancel
		// request, so the request is built with the price the observer currently reports.
		market.UpdateMarketPrice(marketPrice);
		var request = new global::FenvaRex.Domain.Models.OrderRequestsV2.StopLimitOrderCancelRequestV2(parameter.OrderId,
			global::FenvaRex.Domain.Enums.RequestType.OrderCancel,
			market,
			parameter.TransactionId);
		
		return await _orderDataService.CancelStopLimitOrderV2(request, cancellationToken);
	}

	private async Task<bool> ConfirmCancellation()
	{
		var dialog = global::FenvaRex.Mobile.Core.Common.DialogBuilder.Builder
			.AddStyle(global::FenvaRex.Mobile.Core.Enums.UILibrary.Styles.DialogStyle.Destructive)
			.AddTitle(LocalizationProvider["CancelOrderCommandBuilderDeleteOrderTitle"])
			.AddMessage(LocalizationProvider["CancelOrderCommandBuilderDeleteOrderMessage"])
			.AddFirstButton(LocalizationProvider["Delete"])
			.AddSecondButton(LocalizationProvider["Cancel"])
			.Create();

		var dialogResult = await _dialogService.ShowDialog(dialog);
		// Only the first button, labelled Delete, confirms. The Cancel button or any other dialog
		// outcome counts as declining.
		return dialogResult.Option == global::FenvaRex.Mobile.Core.Common.DialogOption.First;
	}

	private static string GetSnackbarMessage(string title, string body)
	{
		// Title and body are separated by a newline, and only the body is wrapped in bold
		// attributes.
		return $"{title}{Environment.NewLine}{body.WrapInBoldAttributes()}";
	}
}
