/*
 * Three outcomes: a transaction can be processed, cannot be processed, or the market is closed.
 */
namespace FenvaRex.Mobile.Core.Enums.Trade
{
	public enum TransactionPossibilityState
	{
		PossibleToProcessTransaction,
		ImpossibleToProcessTransaction,
		MarketClosed
	}
}
