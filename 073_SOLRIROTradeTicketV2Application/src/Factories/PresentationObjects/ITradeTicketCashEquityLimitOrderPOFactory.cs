/*
 * Declares a factory that builds a cash equity limit order presentation object for a market.
 */
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using IMarket = FenvaRex.Domain.Models.Interfaces.IMarket;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

public interface ITradeTicketCashEquityLimitOrderPOFactory
{
    ITradeTicketCashEquityLimitOrderPO Create(IMarket market);
}
