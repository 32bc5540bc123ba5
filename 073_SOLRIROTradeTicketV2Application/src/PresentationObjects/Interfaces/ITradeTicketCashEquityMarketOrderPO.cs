/*
 * Market order presentation object combining the order-type, market-order, simulation and
 * working-hours contracts without adding members.
 */
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

public interface ITradeTicketCashEquityMarketOrderPO : ITradeTicketCashEquityOrderTypePOBase, ITradeTicketMarketOrderPO, ISimulatableOrder, IMarketWorkingHoursPresenter
{
}
