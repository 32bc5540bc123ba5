/*
 * Declares an auto-rollover option that reports whether rollover is allowed and accepts an initial
 * selected state.
 */
using FenvaRex.Mobile.Core.Interfaces;

namespace FenvaRex.Mobile.Core.Options.Interfaces
{
    public interface IAutoRolloverSelectableTransactionOption : ISelectableTransactionOption, ITransactionOption
    {
        bool AutoRolloverAllowed { get; }
        void SetInitialValues(bool isSelected);
    }
}
