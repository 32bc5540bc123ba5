/*
 * A guarded action that takes the parameter for cancelling associated stop limits.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Models.Trade;

namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces;

public interface ICheckAndCancelDisabledAssociatedStopLimitsAction : IGuardedAction<CancelAssociatedStopLimitsParameter>
{
}
