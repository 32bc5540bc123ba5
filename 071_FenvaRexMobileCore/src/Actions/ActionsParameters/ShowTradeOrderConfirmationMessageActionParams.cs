/*
 * Immutable parameter object that carries a transaction request together with its take-profit and
 * stop-loss options, so they can be handed as one value to whatever shows the trade order
 * confirmation message; the three values are set once in the constructor and only read afterwards.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters;

public class ShowTradeOrderConfirmationMessageActionParams : IShowTradeOrderConfirmationMessageActionParams
{
    /// <summary>
    /// The arguments are stored as given, with no null checks, so a null option reaches readers as
    /// null.
    /// </summary>
    public ShowTradeOrderConfirmationMessageActionParams(
        ITransactionRequest transactionRequest,
        ITakeProfitSelectableTransactionOption takeProfitOption,
        IStopLossSelectableTransactionOption stopLossOption)
    {
        TransactionRequest = transactionRequest;
        TakeProfitOption = takeProfitOption;
        StopLossOption = stopLossOption;
    }

    public ITransactionRequest TransactionRequest { get; }

    public ITakeProfitSelectableTransactionOption TakeProfitOption { get; }

    public IStopLossSelectableTransactionOption StopLossOption { get; }
}
