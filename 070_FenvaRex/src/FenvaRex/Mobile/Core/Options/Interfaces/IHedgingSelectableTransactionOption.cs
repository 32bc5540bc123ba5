/*
 * Selectable transaction option that also tracks dirty state; it declares no members.
 */
using FenvaRex.Mobile.Core.Interfaces;

namespace FenvaRex.Mobile.Core.Options.Interfaces
{
    public interface IHedgingSelectableTransactionOption : ISelectableTransactionOption, IDirtyStateOwner
    {
    }
}
