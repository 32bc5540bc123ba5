/*
 * Builds ITradeOrderSummaryPO summaries in two ways: from a trade, using its position, market and
 * confirmation parameters, or from an existing order. showCreatedAtInfo is optional, so any call
 * made through this interface that leaves it out passes false.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.TradeTicketV1.Application.Factories.PresentationObjects.Interfaces;

public interface ITransactionSummaryPOTradeTicketV1Factory
{
    ITradeOrderSummaryPO CreateForTrade(
        IPositionPO positionPO, 
        IMarketPO marketPO,
        ITradeConfirmationPrepareParams<IPosition> tcPrepareParams,
        bool showCreatedAtInfo = false);

    ITradeOrderSummaryPO CreateForOrder(
        global::FenvaRex.Mobile.Core.PresentationObjects.IOrderPO orderPO);
}
