/*
 * Declares a guarded action that takes ICancelStopLimitOrderV2ActionParams and returns an
 * IPlaceOrderV2Response; it adds no members beyond IGuardedResultAction.
 */
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

namespace FenvaRex.Mobile.Core.Actions.TradeV2.Interfaces
{
    public interface ICancelStopLimitOrderV2Action : IGuardedResultAction<ICancelStopLimitOrderV2ActionParams, IPlaceOrderV2Response>
    {
    }
}
