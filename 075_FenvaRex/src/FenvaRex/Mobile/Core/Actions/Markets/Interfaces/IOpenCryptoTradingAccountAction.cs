/*
 * Parameterless guarded action with no result and no added members.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Markets.Interfaces
{
    public interface IOpenCryptoTradingAccountAction : IGuardedAction
    {
    }
}
