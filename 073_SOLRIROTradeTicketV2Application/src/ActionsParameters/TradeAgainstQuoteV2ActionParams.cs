/*
 * Immutable parameters for trading against a quote: the transaction id, market, quote id and
 * trigger price, all set once in the constructor.
 */
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters;

public class TradeAgainstQuoteV2ActionParams : ITradeAgainstQuoteV2ActionParams
{
	public TradeAgainstQuoteV2ActionParams(Guid transactionId,
		IMarket market, decimal triggerPrice, long quoteId)
	{
		TransactionId = transactionId;
		Market = market;
		QuoteId = quoteId;
		TriggerPrice = triggerPrice;
	}

	public Guid TransactionId { get; }

	public long QuoteId { get; }
	
	public decimal TriggerPrice { get; }

	public IMarket Market { get; }
}
