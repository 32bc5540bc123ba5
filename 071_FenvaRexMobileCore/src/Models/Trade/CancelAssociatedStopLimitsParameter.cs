/*
 * Holds the trade result and flags saying which associated orders to cancel: a limit when take
 * profit is not selected, a stop when stop loss is not selected.
 */
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Models.Trade;

public class CancelAssociatedStopLimitsParameter
{
    public CancelAssociatedStopLimitsParameter(ITransactionResultBase associatedStopLimitHolder, ITransactionLimitOptionsProperties transactionLimitOptionsProperties)
    {
        TransactionResultBase = associatedStopLimitHolder;
        // When the properties or the option is null, the lifted negation yields null and ?? turns
        // it into false, so nothing is cancelled; an existing unselected option gives true.
        CancelLimit = !transactionLimitOptionsProperties?.TakeProfitOption?.Selected ?? false;
        CancelStop = !transactionLimitOptionsProperties?.StopLossOption?.Selected ?? false;
    }

    public ITransactionResultBase TransactionResultBase { get; }

    public bool CancelLimit { get; }

    public bool CancelStop { get; }
}
