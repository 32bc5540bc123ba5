/*
 * Declares bindable amount input state: a nullable quantity with its error, error-tap command and
 * decimal places, plus message, focus, enabled, transaction-option and label values.
 */
using MvvmCross.Commands;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.Orders
{
    public interface IAmountPOBase : IBindableBase
    {
        decimal? Quantity { get; }
        string QuantityError { get; }
        IMvxAsyncCommand QuantityErrorTappedCommand { get; }
        int QuantityDecimalPlaces { get; }
        string QuantityMessage { get; }
        bool AmountFocused { get; }
        bool AmountEnabled { get; }
        bool HasTransactionOptions { get; }
        string AmountLabelText { get; }
    }
}
