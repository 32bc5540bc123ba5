/*
 * Open position contract: the transaction base plus knockout data, open and underlying prices,
 * book cost, auto-rollover, a position method, and closeability flags that can be set.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Domain.Values;
using SOLRIRO.Portfolio.Contracts.Models.Interfaces;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IPosition : ITransactionResultBase, IMarketHolder, IKnockoutTransactionHolder, IPositionBase
    {
        IFormattedDecimal UnderlyingPrice { get; }

        IFormattedDecimal OpenPrice { get; }

        bool AutoRollover { get; }

        PositionMethod PositionMethod { get; }

        bool IsCloseable { get; set; }

        bool IsPartiallyCloseable { get; set; }

        IFormattedDecimal BookCost { get; }

        /// <summary>
        /// Quantity, open price, underlying price and book cost go in together through this one
        /// call, because the matching properties are get-only.
        /// </summary>
        void UpdatePosition(IFormattedDecimal quantity, IFormattedDecimal openPrice,
            IFormattedDecimal underlyingPrice, IFormattedDecimal bookCost);

        IFormattedDecimal GetCurrentPrice(MarketPrice price);
    }
}
