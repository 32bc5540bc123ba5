/*
 * Guarded action returning an estimated quantity, or null, from GetEstimatedQuantityActionParam.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters;

namespace SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;

public interface IGetEstimatedQuantityAction : IGuardedResultAction<GetEstimatedQuantityActionParam, decimal?>
{
}
