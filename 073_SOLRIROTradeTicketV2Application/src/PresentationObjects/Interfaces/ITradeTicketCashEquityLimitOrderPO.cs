/*
 * Limit order presentation object that uses the stop-limit base contract unchanged.
 */
namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

public interface ITradeTicketCashEquityLimitOrderPO : ITradeTicketCashEquityStopLimitOrderPOBase
{
}
