using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

/// <summary>
/// A New factory creating TradeTicketOrderTypesPO adapting to new design.
/// </summary>
public interface ICashEquityTradeTicketOrderTypesPOFactory
{
    ITradeTicketOrderTypesPO<ITradeTicketCashEquityOrderTypePOBase> Create(Direction direction, IMarket market);
}
