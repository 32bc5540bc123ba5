/*
 * Declares a factory that builds the crypto order-type set for a trade ticket from a market and
 * its direction selection.
 */
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

public interface ICryptoTradeTicketOrderTypesPOFactory
{
    ITradeTicketOrderTypesPO<ITradeTicketCryptoMarketOrderPO> Create(MarketDirectionSelectionPO marketDirectionSelectionPO, IMarket market);
}
