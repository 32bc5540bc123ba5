/*
 * Declares the read-only set of inputs for a trade action. It groups property sets for the
 * transaction, its failure and success outcomes, quick-trade submission, limit options, the quote,
 * the associated stop/limit holder and the source. It adds the knockout option, a State value and
 * three flags. Every member is a getter only, so an implementation decides how each value is
 * produced and when it changes. Nothing here requires the groups to agree with each other.
 */
using System.Runtime.CompilerServices;

using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces {
    public interface ITradeParameters {
        ITransactionProperties TransactionProperties { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        ITransactionFailureProperties TransactionFailureProperties { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        ISuccessfulTransactionProperties SuccessfulTransactionProperties { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IQuickTradeTransactionSubmitProperties QuickTradeTransactionSubmitProperties { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        ITransactionLimitOptionsProperties TransactionLimitOptionsProperties { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IQuoteProperties QuoteProperties { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IAssociatedStopLimitHolderProperties AssociatedStopLimitHolderProperties { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// State is a value type, so an implementation whose backing field was never assigned
        /// returns the enum's zero value.
        /// </summary>
        State State { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool AutoRollover { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        ITransactionSourceProperties TransactionSourceProperties { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IKnockoutTransactionOption KnockoutTransactionOption { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// TakeProfitOptionSelected and StopLossOptionSelected are plain flags, separate from
        /// TransactionLimitOptionsProperties. Nothing in this interface ties the flags to that
        /// group.
        /// </summary>
        bool TakeProfitOptionSelected { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool StopLossOptionSelected { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
