/*
 * Builds a crypto market order presentation object from a market, its direction selection and
 * whether it starts selected.
 */
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using IMarket = FenvaRex.Domain.Models.Interfaces.IMarket;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

public interface ITradeTicketCryptoMarketOrderPOFactory
{
    ITradeTicketCryptoMarketOrderPO Create(MarketDirectionSelectionPO marketDirectionSelectionPO, IMarket market, bool isSelected);
}
