/*
 * Guarded action taking V2 trade parameters and returning a V2 place-order response.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

namespace SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;

public interface IPlaceTradeV2Action : IGuardedResultAction<IPlaceTradeV2ActionParams, IPlaceOrderV2Response>
{
}
