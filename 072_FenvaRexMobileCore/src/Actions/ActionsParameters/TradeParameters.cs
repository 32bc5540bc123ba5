/*
 * Bundles everything a trade action needs into one immutable object: the transaction, failure,
 * success and quote property sets, the state, a price adjustment and the market price. It also
 * holds optional extras: a linked position id, limit options, a knockout option, a rollover flag
 * and source properties. The constructor sets every value once, and the properties are get-only,
 * so the object can pass between steps unchanged. The two selection flags are not stored; they are
 * worked out on each read from the limit options.
 */
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Values;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters
{
    public class TradeParameters: ITradeParameters
    {
        /// <summary>
        /// Optional parameters default to null or false. A caller that omits them gets no linked
        /// position id, no limit, knockout or source properties, and no auto rollover.
        /// </summary>
        public TradeParameters(
                ITransactionProperties transactionProperties,
                ITransactionFailureProperties transactionFailureProperties,
                ISuccessfulTransactionProperties successfulTransactionProperties,
                IQuoteProperties quoteProperties,
                State state,
                decimal adjustPriceValue,
                MarketPrice marketPrice,
                long? associatedStopLimitHolderPositionId = null,
                ITransactionLimitOptionsProperties transactionLimitOptionsProperties = null,
                IKnockoutTransactionOption knockoutTransactionOption = null,
                bool autoRollover = false,
                ITransactionSourceProperties transactionSourceProperties = null)
        {
            TransactionProperties = transactionProperties;
            TransactionFailureProperties = transactionFailureProperties;
            SuccessfulTransactionProperties = successfulTransactionProperties;
            QuoteProperties = quoteProperties;
            State = state;
            AdjustPriceValue = adjustPriceValue;
            MarketPrice = marketPrice;
            AssociatedStopLimitHolderPositionId = associatedStopLimitHolderPositionId;
            TransactionLimitOptionsProperties = transactionLimitOptionsProperties;
            AutoRollover = autoRollover;
            TransactionSourceProperties = transactionSourceProperties;
            KnockoutTransactionOption = knockoutTransactionOption;
        }

        public ITransactionProperties TransactionProperties { get; }
        public ITransactionFailureProperties TransactionFailureProperties { get; }
        public ISuccessfulTransactionProperties SuccessfulTransactionProperties { get; }
        public IQuoteProperties QuoteProperties { get; }
        public long? AssociatedStopLimitHolderPositionId { get; }
        public State State { get; }

        public ITransactionLimitOptionsProperties TransactionLimitOptionsProperties { get; }

        public bool AutoRollover { get; }
        public ITransactionSourceProperties TransactionSourceProperties { get; }
        public IKnockoutTransactionOption KnockoutTransactionOption { get; }
        /// <summary>
        /// Null-safe: if the limit options or the take-profit option is null, the chain yields null
        /// and the comparison with true gives false.
        /// </summary>
        public bool TakeProfitOptionSelected => TransactionLimitOptionsProperties?.TakeProfitOption?.Selected == true;
        /// <summary>
        /// Same rule as the take-profit flag, applied to the stop-loss option. Because Selected is
        /// read on each call, the flag follows later changes inside the referenced options object.
        /// </summary>
        public bool StopLossOptionSelected => TransactionLimitOptionsProperties?.StopLossOption?.Selected == true;
        public decimal AdjustPriceValue { get; }
        public MarketPrice MarketPrice { get; }
    }
}
