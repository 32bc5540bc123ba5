/*
 * Marker for the guarded action that handles an account switch.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace SOLRIRO.Shared.Abstractions.Actions.Account
{
    public interface IHandleSwitchAccountAction : IGuardedAction
    {
    }
}
