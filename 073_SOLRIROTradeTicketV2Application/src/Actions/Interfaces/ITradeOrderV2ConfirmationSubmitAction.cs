/*
 * Guarded action whose parameter is a delegate producing a V2 order response, the same type as its
 * result.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

namespace SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;

public interface ITradeOrderV2ConfirmationSubmitAction : IGuardedResultAction<Func<Task<IPlaceOrderV2Response>>, IPlaceOrderV2Response>
{
}
