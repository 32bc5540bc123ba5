using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

/// <summary>
/// Trade ticket cash equity market order presentation object
/// </summary>
public interface ITradeTicketCashEquityMarketOrderPO : ITradeTicketCashEquityOrderTypePOBase, ITradeTicketMarketOrderPO, ISimulatableOrder, IMarketWorkingHoursPresenter
{
}
