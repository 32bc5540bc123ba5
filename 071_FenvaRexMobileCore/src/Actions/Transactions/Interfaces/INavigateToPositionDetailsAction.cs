/*
 * A guarded action that takes a position details payload. NavigateToClosePositionAction implements
 * it explicitly.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Payloads.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Interfaces
{
    public interface INavigateToPositionDetailsAction : IGuardedAction<IPositionDetailsPayload>
    {
    }
}
