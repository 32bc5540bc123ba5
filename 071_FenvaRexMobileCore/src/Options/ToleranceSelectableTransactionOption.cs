/*
 * Selectable tolerance option that passes "Tolerance", null and false, an initially unselected
 * state, to the base.
 */
using FenvaRex.Mobile.Core.Options.Abstractions;
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Options
{
    public class ToleranceSelectableTransactionOption : SelectableTransactionOption, IToleranceSelectableTransactionOption
    {
        public ToleranceSelectableTransactionOption() : base("Tolerance", null, false)
        {

        }
    }
}
