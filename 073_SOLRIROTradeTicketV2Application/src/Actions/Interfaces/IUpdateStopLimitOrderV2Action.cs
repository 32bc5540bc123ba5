/*
 * Guarded action taking stop-limit update parameters and returning the V2 place-order response.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;

public interface IUpdateStopLimitOrderV2Action : IGuardedResultAction<IUpdateStopLimitOrderV2ActionParams, IPlaceOrderV2Response>
{
}
