/*
 * Declares a factory that builds order-type presentation for order details from a market and a V2
 * order type.
 */
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using IMarket = FenvaRex.Domain.Models.Interfaces.IMarket;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

public interface IOrderDetailsOrderTypesPOFactory
{
    IOrderDetailsOrderTypesPO Create(IMarket market, OrderV2Type orderType);
}
