/*
 * Hedging option that passes "Hedging", "HedgingDescription" and the caller's selection flag to
 * the selectable base.
 */
using FenvaRex.Mobile.Core.Options.Abstractions;
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Options
{
    public class HedgingSelectableTransactionOption : SelectableTransactionOption, IHedgingSelectableTransactionOption
    {
        public HedgingSelectableTransactionOption(bool isHedgingSelected) : base("Hedging", "HedgingDescription", isHedgingSelected)
        {
        }
    }
}
