/*
 * Immutable presentation data for a fully or partly closed trade. It holds the profit or loss as
 * Money, the market name, the formatted execution price and original quantity, the original
 * direction, the order id as a string, and a virtual-trade flag.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Portfolio.Contracts.Cache
{
    public class FullyOrPartialClosedTradeInfoPO : POBase
    {
        /// <summary>
        /// Arguments are stored as given with no checks, so a null Money or formatted value stays
        /// null.
        /// </summary>
        public FullyOrPartialClosedTradeInfoPO(Money pnl, string name, IFormattedDecimal executionPrice, IFormattedDecimal originalQuantity,
            Direction originDirection, string orderId, bool isVirtualTrade)
        {
            Pnl = pnl;
            Name = name;
            ExecutionPrice = executionPrice;
            OriginalQuantity = originalQuantity;
            OriginDirection = originDirection;
            OrderId = orderId;
            IsVirtualTrade = isVirtualTrade;
        }

        public Money Pnl { get; }
        public string Name { get; }
        public IFormattedDecimal ExecutionPrice { get; }
        public IFormattedDecimal OriginalQuantity { get; }
        public Direction OriginDirection { get; }
        public string OrderId { get; }
        public bool IsVirtualTrade { get; }
    }
}
