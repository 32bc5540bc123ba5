/*
 * Declares a guarded action taking ITradeParameters, with no members beyond IGuardedAction.
 */
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.TradeV2.Interfaces
{
    public interface IHandleQuickTradeV2Action : IGuardedAction<ITradeParameters>
    {
    }
}
