/*
 * Declares the crypto trading permission request as a plain IGuardedAction.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Users.Interfaces
{
    public interface IRequestPermissionForTradingCryptoAction : IGuardedAction
    {
    }
}
