/*
 * Immutable holder for a crypto order confirmation's market, direction, original quantity and
 * trigger price. All four are captured by the constructor and exposed read-only, with no
 * formatting or validation applied.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using MvvmCross.Base;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects
{
    public class CryptoOrderConfirmationSummaryPO : POBase, ICryptoOrderConfirmationSummaryPO
    {
        public CryptoOrderConfirmationSummaryPO(IMarket market, Direction direction, decimal originalQuantity,
            decimal triggerPrice)
        {
            Market = market;
            Direction = direction;
            OriginalQuantity = originalQuantity;
            TriggerPrice = triggerPrice;
        }

        public IMarket Market { get; }
        
        public Direction Direction { get; }

        public decimal OriginalQuantity { get; }

        public decimal TriggerPrice { get; }
    }
}
