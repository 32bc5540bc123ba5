/*
 * Stop order presentation object; it adds nothing to the stop-limit base.
 */
namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

public interface ITradeTicketCashEquityStopOrderPO : ITradeTicketCashEquityStopLimitOrderPOBase
{
}
