/*
 * A guarded action that takes trade parameters and returns no result.
 */
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces
{
    public interface ITradeAction : IGuardedAction<ITradeParameters>
    {
    }
}
