namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

/// <summary>
/// Trade ticket cash equity limit order presentation object
/// </summary>
public interface ITradeTicketCashEquityLimitOrderPO : ITradeTicketCashEquityStopLimitOrderPOBase
{
}
