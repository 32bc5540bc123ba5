/*
 * Contract for a group of positions in one market, exposing a combined open price and quantity,
 * order and close directions, and an optional knockout level. IEquatable lets aggregates be
 * compared by value. The buy and sell subsets can be fetched separately, and the current price is
 * derived from a MarketPrice.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Domain.Calculators;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Domain.Values;
using SOLRIRO.Portfolio.Contracts.Models.Interfaces;

namespace FenvaRex.Domain.Models.Interfaces.Aggregates
{
    public interface IPositionsAggregate : IPositionBase, IEquatable<IPositionsAggregate>
    {
        IMarket Market { get; }

        IList<IPosition> Positions { get; }

        IFormattedDecimal OpenPrice { get; }

        IFormattedDecimal Quantity { get; }

        public Direction OrderDirection { get; }

        public Direction CloseOrderDirection { get; }

        public bool IsSingle { get; }

        public bool IsOneDirection { get; }
        
        decimal? KnockoutLevel { get; }

        IList<IPosition> GetBuyPositions();

        IList<IPosition> GetSellPositions();

        IFormattedDecimal GetCurrentPrice(MarketPrice marketPrice);
    }
}
