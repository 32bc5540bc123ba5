/*
 * Nets a set of positions on one market into a single view. The constructor sums buy and sell
 * quantities, takes the larger side as the order direction, stores the absolute difference as the
 * quantity, and derives an open price from the positions on that side. Equality and hashing depend
 * only on the market id and the sorted order ids, so two aggregates over the same orders match
 * whatever their list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Values;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Domain.Models.Aggregates
{
    public class PositionsAggregate : IPositionsAggregate
    {
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;

        public PositionsAggregate(IFormattedDecimalFactory formattedDecimalFactory, IMarket market, IList<IPosition> positions)
        {
            _formattedDecimalFactory = formattedDecimalFactory;
            Market = market;
            Positions = positions ?? new List<IPosition>();

            // A missing quantity counts as zero. Example: buys of 5 and 3 against a sell of 2 give
            // 8 and 2, so the direction is Buy and the quantity is 6.
            var buyQuantity = GetBuyPositions().Sum(p => p.Quantity?.Value ?? 0m);
            var sellQuantity = GetSellPositions().Sum(p => p.Quantity?.Value ?? 0m);
            // A tie, including an empty list (0 against 0), resolves to Buy.
            OrderDirection = buyQuantity >= sellQuantity ? Direction.Buy : Direction.Sell;
            Quantity = _formattedDecimalFactory.Create(Math.Abs(buyQuantity - sellQuantity), market?.QuantityDecimalPlaces);
            // Must run after OrderDirection is set, because CalculateOpenPrice filters on it.
            OpenPrice = CalculateOpenPrice();
        }

        public IMarket Market { get; }

        public IList<IPosition> Positions { get; }

        public IFormattedDecimal OpenPrice { get; }

        public IFormattedDecimal Quantity { get; }

        public Direction OrderDirection { get; }

        public Direction CloseOrderDirection => OrderDirection == Direction.Buy ? Direction.Sell : Direction.Buy;

        public bool IsSingle => Positions.Count == 1;

        /// <summary>
        /// Also true for an empty list, where there are no distinct directions.
        /// </summary>
        public bool IsOneDirection => Positions.Select(p => p.Direction).Distinct().Count() <= 1;

        /// <summary>
        /// Read from the first position only; null when there are no positions.
        /// </summary>
        public decimal? KnockoutLevel => Positions.FirstOrDefault()?.KnockoutLevel;

        public IList<IPosition> GetBuyPositions() => Positions.Where(p => p.Direction == Direction.Buy).ToList();

        public IList<IPosition> GetSellPositions() => Positions.Where(p => p.Direction == Direction.Sell).ToList();

        public IFormattedDecimal GetCurrentPrice(MarketPrice marketPrice)
        {
            // A net buy is valued at the sell price and a net sell at the buy price; with no
            // market price it falls back to a price created from null.
            var closePrice = OrderDirection == Direction.Buy ? marketPrice?.GetFormattedSellPrice() : marketPrice?.GetFormattedBuyPrice();
            return closePrice ?? _formattedDecimalFactory.CreatePrice(null, Market?.PriceDecimalPlaces, Market?.FractionalPipSuperscriptIndex);
        }

        public bool Equals(IPositionsAggregate other) =>
            other != null &&
            Equals(Market?.Id, other.Market?.Id) &&
            Positions.Select(p => p.OrderId).OrderBy(id => id).SequenceEqual(other.Positions.Select(p => p.OrderId).OrderBy(id => id));

        public override bool Equals(object obj) => obj is IPositionsAggregate other && Equals(other);

        public override int GetHashCode() =>
            Positions.Select(p => p.OrderId).OrderBy(id => id).Aggregate(Market?.Id.GetHashCode() ?? 0, HashCode.Combine);

        private IFormattedDecimal CalculateOpenPrice()
        {
            // A single position keeps its own formatted open price as is.
            if (IsSingle)
            {
                return Positions[0].OpenPrice;
            }

            // Only net-side positions that have an open price count. Example: buys of 2 at 100 and
            // 1 at 106 give (200 + 106) / 3 = 102.
            var netSide = Positions.Where(p => p.Direction == OrderDirection && p.OpenPrice != null).ToList();
            var quantity = netSide.Sum(p => p.Quantity?.Value ?? 0m);
            // A zero net-side quantity yields a null price instead of dividing by zero.
            decimal? price = quantity == 0m ? null : netSide.Sum(p => (p.Quantity?.Value ?? 0m) * p.OpenPrice.Value) / quantity;
            return _formattedDecimalFactory.CreatePrice(price, Market?.PriceDecimalPlaces, Market?.FractionalPipSuperscriptIndex);
        }
    }
}
