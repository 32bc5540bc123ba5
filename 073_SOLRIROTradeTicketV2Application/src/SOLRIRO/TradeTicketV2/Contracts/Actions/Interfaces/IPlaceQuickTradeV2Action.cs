/*
 * Guarded action that takes trade placement parameters and yields an order placement response; it
 * declares no members of its own.
 */
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

namespace SOLRIRO.TradeTicketV2.Contracts.Actions.Interfaces;

public interface IPlaceQuickTradeV2Action : IGuardedResultAction<IPlaceTradeV2ActionParams, IPlaceOrderV2Response>
{
}
