/*
 * Places a request-for-quote order. The factory builds an RFQ order request from the transaction
 * id, direction, quantity and market, and the trade repository submits it, returning its response
 * unchanged.
 */
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Actions;

public class PlaceRfqOrderV2Action : GuardedResultAction<IPlaceRfqOrderV2ActionParams, IPlaceOrderResponse>, IPlaceRfqOrderV2Action
{
	private readonly IRfqOrderRequestV2Factory _rfqOrderRequestV2Factory;
	private readonly ITradeRepository _tradeRepository;

	public PlaceRfqOrderV2Action(
		IRfqOrderRequestV2Factory rfqOrderRequestV2Factory,
		ITradeRepository tradeRepository
	)
	{
		_rfqOrderRequestV2Factory = rfqOrderRequestV2Factory;
		_tradeRepository = tradeRepository;
	}

	protected override async Task<IPlaceOrderResponse> Execute(IPlaceRfqOrderV2ActionParams parameter,
		CancellationToken cancellationToken = default)
	{
		// The factory call is synchronous; only the repository submission is awaited and receives
		// the cancellation token.
		var rfqOrderRequestV2 = _rfqOrderRequestV2Factory.Create(parameter.TransactionId, parameter.Direction,
			parameter.Quantity, parameter.Market);
		
		return await _tradeRepository.PlaceRfqOrderV2(rfqOrderRequestV2, cancellationToken);
	}
}
