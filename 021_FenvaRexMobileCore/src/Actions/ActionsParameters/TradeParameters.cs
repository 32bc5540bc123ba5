/*
 * Bundles what a trade action needs into one object read through ITradeParameters: transaction
 * settings, failure and success property sets, quote properties, the current State, and optional
 * extras such as stop/limit holders, limit options, a knockout option, an auto-rollover flag,
 * source properties and quick-trade submit properties. Every public member is a get-only property
 * with no setter, so a caller that needs different values has to build a new instance.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters
{
    public class TradeParameters : ITradeParameters
    {
        /// <summary>
        /// Each private field matches one constructor parameter by type. Consumers read the public
        /// get-only properties below, not these fields.
        /// </summary>
        private readonly ITransactionProperties _transactionProperties;
        private readonly ITransactionFailureProperties _transactionFailureProperties;
        private readonly ISuccessfulTransactionProperties _successfulTransactionProperties;
        private readonly IQuickTradeTransactionSubmitProperties _quickTradeTransactionSubmitProperties;
        private readonly IQuoteProperties _quoteProperties;
        private readonly IAssociatedStopLimitHolderProperties _associatedStopLimitHolderProperties;
        private readonly State _state;
        private readonly ITransactionLimitOptionsProperties _transactionLimitOptionsProperties;
        private readonly bool _autoRollover;
        private readonly ITransactionSourceProperties _transactionSourceProperties;
        private readonly IKnockoutTransactionOption _knockoutTransactionOption;

        /// <summary>
        /// The first five arguments are required. The remaining six default to null, or to false
        /// for autoRollover, so a plain trade can stop after state. When only one extra is needed,
        /// pass it by name, e.g. new TradeParameters(tx, fail, ok, quote, state, autoRollover:
        /// true).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TradeParameters
        (
            ITransactionProperties transactionProperties,
            ITransactionFailureProperties transactionFailureProperties,
            ISuccessfulTransactionProperties successfulTransactionProperties,
            IQuoteProperties quoteProperties,
            State state,
            IAssociatedStopLimitHolderProperties associatedStopLimitHolderProperties = null,
            ITransactionLimitOptionsProperties transactionLimitOptionsProperties = null,
            IKnockoutTransactionOption knockoutTransactionOption = null,
            bool autoRollover = false,
            ITransactionSourceProperties transactionSourceProperties = null,
            IQuickTradeTransactionSubmitProperties quickTradeTransactionSubmitProperties = null)
        {
        }

        /// <summary>
        /// Declared without a setter, so the value cannot be reassigned after construction. The
        /// same holds for every property in this class.
        /// </summary>
        public ITransactionProperties TransactionProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public ITransactionFailureProperties TransactionFailureProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public ISuccessfulTransactionProperties SuccessfulTransactionProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public IQuickTradeTransactionSubmitProperties QuickTradeTransactionSubmitProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public IQuoteProperties QuoteProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public IAssociatedStopLimitHolderProperties AssociatedStopLimitHolderProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public State State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public ITransactionLimitOptionsProperties TransactionLimitOptionsProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// A plain bool rather than an option object. The constructor's default for it is false.
        /// </summary>
        public bool AutoRollover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public ITransactionSourceProperties TransactionSourceProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Typed as an interface. The matching constructor argument is optional and defaults to
        /// null.
        /// </summary>
        public IKnockoutTransactionOption KnockoutTransactionOption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public bool TakeProfitOptionSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public bool StopLossOptionSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
