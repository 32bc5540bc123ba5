/*
 * Contract for anything that supplies read-only text for an amount label.
 */
using System.Runtime.CompilerServices;

namespace FenvaRex.Mobile.Core.PresentationObjects.Orders
{
    public interface IConditionalAmountTextLabelHolder
    {
        string AmountLabelText { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
