/*
 * Exposes read-only the transaction request and its selectable take-profit and stop-loss options,
 * the inputs needed to show a trade order confirmation message.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces
{
	public interface IShowTradeOrderConfirmationMessageActionParams
	{
		ITransactionRequest TransactionRequest { get; }

		ITakeProfitSelectableTransactionOption TakeProfitOption { get; }

		IStopLossSelectableTransactionOption StopLossOption { get; }
	}
}
