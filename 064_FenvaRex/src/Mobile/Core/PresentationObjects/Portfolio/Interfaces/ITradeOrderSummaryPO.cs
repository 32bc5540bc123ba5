/*
 * Extends the shared summary contract for a trade order, exposing the linked position, transaction
 * and market presentation objects, the raw trade order response and a formatted netted entry
 * price.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces
{
    public interface ITradeOrderSummaryPO : ITransactionSummaryPOBase
    {
        IPositionPO PositionPO { get; }

        FenvaRex.Mobile.Core.PresentationObjects.Base.ITransactionPO TransactionPO { get; }

        IMarketPO MarketPO { get; }

        ITradeOrder TradeOrderResponse { get; }

        IFormattedDecimal NettedEntryPrice { get; }
    }
}
