namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

/// <summary>
/// Trade ticket cash equity stop order presentation object
/// </summary>
public interface ITradeTicketCashEquityStopOrderPO : ITradeTicketCashEquityStopLimitOrderPOBase
{
}
