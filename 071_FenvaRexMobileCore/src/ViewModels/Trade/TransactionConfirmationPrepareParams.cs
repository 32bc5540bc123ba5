/*
 * Immutable bundle of what a confirmation screen is prepared with: the typed transaction result,
 * its market, the advanced-ticket flag and the original direction. It can also carry an order
 * response, the original quantity and a netted entry price, all fixed at construction.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Base;

namespace FenvaRex.Mobile.Core.ViewModels.Trade;

public class TransactionConfirmationPrepareParams<T> : ITradeConfirmationPrepareParams<T>, IMarketHolder where T : ITransactionResultBase
{
	public TransactionConfirmationPrepareParams(bool fromAdvancedTicked, IMarket market,
		T transactionResult, Direction originalDirection, ITradeOrder? tradeOrderResponse = null, decimal? originalQuantity = null, IFormattedDecimal? nettedOpenPrice = null)
	{
		FromAdvancedTicked = fromAdvancedTicked;
		Market = market;
		TransactionResult = transactionResult;
		OriginalDirection = originalDirection;
		// The nettedOpenPrice argument is exposed as NettedEntryPrice; the three trailing
		// arguments default to null.
		NettedEntryPrice = nettedOpenPrice;
		TradeOrderResponse = tradeOrderResponse;
		OriginalQuantity = originalQuantity;
	}

	public T TransactionResult { get; }
	public IMarket Market { get; }
	public bool FromAdvancedTicked { get; }
	public ITradeOrder? TradeOrderResponse { get; }
	public decimal? OriginalQuantity { get;  }
	public Direction OriginalDirection { get; }
	public IFormattedDecimal? NettedEntryPrice { get; }
}
