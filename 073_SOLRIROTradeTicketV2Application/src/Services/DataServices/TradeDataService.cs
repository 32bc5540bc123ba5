/*
 * Places trades and trades against quotes, returning each repository response along with the order
 * change matched to its transaction. PlaceTradeV2 starts a session of the caller's chosen type,
 * while TradeAgainstQuote starts none. Both go through ExecuteRequestWrapper. Every repository
 * response passes through CheckResponse. It turns a null response into a GeneralError response,
 * and any GeneralError calls CancelAwaiting so the wrapper stops waiting for a change.
 */
using System.Net;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using FenvaRex.Mobile.Core.Services.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.Services.DataServices.Base;

namespace SOLRIRO.TradeTicketV2.Application.Services.DataServices;

public class TradeDataService : DataServiceBase, ITradeDataService
{
	private readonly ITradeRepository _tradeRepository;

	private readonly ITryAgainService _tryAgainService;

	private readonly ILocalizationProvider _localizationProvider;

	public TradeDataService(ITradeRepository tradeRepository, ITryAgainService tryAgainService, ILocalizationProvider localizationProvider, IGlobalLSUpdatesService globalLSUpdatesService, IOrderV2SessionService orderV2SessionService) : base(globalLSUpdatesService, orderV2SessionService)
	{
		_tradeRepository = tradeRepository;
		_tryAgainService = tryAgainService;
		_localizationProvider = localizationProvider;
	}

	public async Task<IPlaceOrderV2Response> PlaceTradeV2(ITradeRequestV2 tradeRequestV2, OrderV2SessionType orderV2SessionType = OrderV2SessionType.NewOrder, CancellationToken cancellationToken = default(CancellationToken))
	{
		// The session type defaults to NewOrder but callers may pass another OrderV2SessionType.
		OrderV2SessionService.StartSession(tradeRequestV2.TransactionId, orderV2SessionType);
		var (placeOrderResponse, orderV2Change) = await ExecuteRequestWrapper(tradeRequestV2.TransactionId, tradeRequestV2, ExecutePlaceTradeV2, cancellationToken);
		return new PlaceOrderV2Response(placeOrderResponse, orderV2Change);
	}

	public async Task<IPlaceOrderV2Response> TradeAgainstQuote(ITradeAgainstQuoteRequestV2 tradeRequestV2, CancellationToken cancellationToken = default(CancellationToken))
	{
		// No session is started here, unlike PlaceTradeV2.
		var (placeOrderResponse, orderV2Change) = await ExecuteRequestWrapper(tradeRequestV2.TransactionId, tradeRequestV2, ExecuteTradeAgainstQuote, cancellationToken);
		return new PlaceOrderV2Response(placeOrderResponse, orderV2Change);
	}

	private async Task<IPlaceOrderResponse> ExecuteTradeAgainstQuote(ITradeAgainstQuoteRequestV2 requestV2, CancellationToken cancellationToken = default(CancellationToken))
	{
		IPlaceOrderResponse response = await _tradeRepository.TradeAgainstQuote(requestV2, cancellationToken);
		return CheckResponse(response);
	}

	private async Task<IPlaceOrderResponse> ExecutePlaceTradeV2(ITradeRequestV2 requestV2, CancellationToken cancellationToken = default(CancellationToken))
	{
		// The repository call is handed to the try-again service together with the localized
		// ErrorWhilePlacingTradeMessage text and HttpStatusCode.TooManyRequests; its result may be
		// null, which CheckResponse covers.
		IPlaceOrderResponse response = await _tryAgainService.Try(async () => await _tradeRepository.PlaceTradeV2(requestV2, cancellationToken), _localizationProvider["ErrorWhilePlacingTradeMessage"], HttpStatusCode.TooManyRequests);
		return CheckResponse(response);
	}

	private IPlaceOrderResponse CheckResponse(IPlaceOrderResponse? response)
	{
		// A null response becomes a GeneralError response with a null first argument and an empty
		// message, so callers always get an object.
		if (response == null)
		{
			response = new PlaceOrderResponse(null, PlaceOrderStatus.GeneralError, string.Empty);
		}
		// This check also applies to the substituted response, so a null result likewise ends the
		// wait with a null change.
		if (response.PlaceOrderStatus == PlaceOrderStatus.GeneralError)
		{
			CancelAwaiting();
		}
		return response;
	}
}
