/*
 * Builds a cash equity stop order presentation object for a given market.
 */
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

public interface ITradeTicketCashEquityStopOrderPOFactory
{
    ITradeTicketCashEquityStopOrderPO Create(IMarket market);
}
