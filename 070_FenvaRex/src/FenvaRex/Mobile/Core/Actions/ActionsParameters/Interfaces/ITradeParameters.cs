/*
 * Describes, read-only, everything a trade or order action reads when it runs. Grouped property
 * sets cover the transaction itself, its failure and success outcomes, limit options, quote and
 * source. Flat values cover the ticket's state and the options the user picked. Nothing here is
 * settable, so implementers expose values for the action to consume.
 */
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;

public interface ITradeParameters
{
    ITransactionProperties TransactionProperties { get; }

    ITransactionFailureProperties TransactionFailureProperties { get; }

    ISuccessfulTransactionProperties SuccessfulTransactionProperties { get; }

    ITransactionLimitOptionsProperties TransactionLimitOptionsProperties { get; }

    IQuoteProperties QuoteProperties { get; }

    long? AssociatedStopLimitHolderPositionId { get; }

    State State { get; }

    bool AutoRollover { get; }

    ITransactionSourceProperties TransactionSourceProperties { get; }

    Options.Interfaces.IKnockoutTransactionOption KnockoutTransactionOption { get; }

    bool TakeProfitOptionSelected { get; }

    bool StopLossOptionSelected { get; }

    decimal AdjustPriceValue { get; }

    MarketPrice MarketPrice { get; }
}
