/*
 * Guarded action taking stop-limit simulation parameters and returning IPlaceOrderResponse rather
 * than the V2 response.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;

public interface IRequestV2SimulationStopLimitOrderAction : IGuardedResultAction<IRequestV2SimulationStopLimitOrderParam, IPlaceOrderResponse>
{
}
