/*
 * Adds a crypto order summary to the market order ticket contract. The summary is recalculated
 * from a market price, and separate calls update the quantity and the tradeable funds.
 */
#region

using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;

#endregion

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces
{
    public interface ITradeTicketCryptoMarketOrderPO : ITradeTicketMarketOrderPO
    {
        ICryptoOrderSummaryV2PO OrderSummaryPO { get; }
        void CalculateOrderSummary(MarketPrice marketPrice);
        /// <summary>
        /// When the argument is omitted, the quantity passed is null.
        /// </summary>
        void UpdateQuantity(decimal? quantity = null);
        void UpdateTradeableFunds(Money tradeableFunds);
    }
}
