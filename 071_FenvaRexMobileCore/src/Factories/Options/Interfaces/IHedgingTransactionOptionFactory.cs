/*
 * Creates a hedging selectable option whose initial selection state the caller must always supply.
 */
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Options.Interfaces
{
    public interface IHedgingTransactionOptionFactory
    {
        IHedgingSelectableTransactionOption Create(bool isHedgingSelected);
    }
}
