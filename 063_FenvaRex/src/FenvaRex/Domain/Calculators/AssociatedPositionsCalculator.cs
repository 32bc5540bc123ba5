/*
 * Works out the combined quantity and average open price of a market's positions when a new trade
 * is added to them. CalculateAssociatedQuantity nets the trade against the summed position
 * quantities and reports whether the trade flips the side. Its sum and flag are then passed to
 * CalculateWeightedPrice, which picks a quantity-weighted average, the trade price alone, or a
 * first-in-first-out reduction ordered by OrderId. Each weighted part is price times quantity
 * divided by that final total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Calculators
{
    [SingleInstanceIoCRegistration]
    public class AssociatedPositionsCalculator : IAssociatedPositionsCalculator
    {
        public decimal CalculateAssociatedQuantity(IEnumerable<IPosition> positionsForMarket, decimal? currentQuantity, bool isTradeSameDirection, out bool isReversingPosition)
        {
            // Example: positions of 10 and 5 with an opposite trade of 20 give 15 - 20 = -5, so
            // isReversingPosition is true and 5 is returned. With no trade quantity the raw sum 15
            // comes back and the flag stays false.
            var sumQuantity = positionsForMarket.Sum(y => y.Quantity.Value);
            isReversingPosition = false;
            if (currentQuantity.HasValue)
            {
                sumQuantity += (isTradeSameDirection) ? currentQuantity.Value : -currentQuantity.Value;
                isReversingPosition = sumQuantity < 0;
                sumQuantity = Math.Abs(sumQuantity);
            }

            return sumQuantity;
        }

        public decimal CalculateWeightedPrice(IList<IPosition> positionsForMarket, decimal? currentQuantity, decimal currentPrice, Direction tradeDirection, Direction existingPositionsDirection, decimal quantitySum, bool isReversingPosition)
        {
            // A zero total would be the divisor in GetWeightedPricePart, so the trade price is
            // returned instead.
            if (quantitySum == 0)
            {
                return currentPrice;
            }

            decimal wAvg;
            if (tradeDirection == existingPositionsDirection ||
                !currentQuantity.HasValue)
            {
                // Example: 10 at 100 and 5 at 110, plus a same-direction trade of 5 at 120, with a
                // total of 20, gives 50 + 27.5 + 30 = 107.5.
                wAvg = SumWeightedPrice(positionsForMarket, currentQuantity, currentPrice, quantitySum);
            }
            else if (isReversingPosition)
            {
                // When the trade flips the side, all of the remaining quantity comes from the
                // trade, so its price is the average.
                wAvg = currentPrice;
            }
            else
            {
                wAvg = SumWeightedPriceForReducedQuantity(positionsForMarket, currentQuantity, quantitySum);
            }

            return wAvg;
        }

        private decimal SumWeightedPrice(IList<IPosition> positionsForMarket, decimal? currentQuantity, decimal currentPrice, decimal quantitySum)
        {
            var entriesForMarket = positionsForMarket.Select(p => (Quantity: p.Quantity.Value, Price: p.OpenPrice.Value)).ToList();
            return SumWeightedPrice(entriesForMarket, currentQuantity, currentPrice, quantitySum);
        }

        private decimal SumWeightedPrice(IList<(decimal Quantity, decimal Price)> positionsForMarket, decimal? currentQuantity, decimal currentPrice, decimal quantitySum)
        {
            var result = positionsForMarket.Sum(y => GetWeightedPricePart(y.Price, y.Quantity, quantitySum));

            if (currentQuantity.HasValue)
            {
                result += GetWeightedPricePart(currentPrice, currentQuantity.Value, quantitySum);
            }

            return result;
        }

        private decimal SumWeightedPriceForReducedQuantity(IList<IPosition> positionsForMarket, decimal? currentQuantity, decimal quantitySum)
        {
            if (!currentQuantity.HasValue)
            {
                return SumWeightedPrice(positionsForMarket, null, 0, quantitySum);
            }

            var tradeQuantity = currentQuantity.Value;
            var positionsOrdered = positionsForMarket.OrderBy(p => p.OrderId).Select(p => (Quantity: p.Quantity.Value, Price: p.OpenPrice.Value)).ToList();
            // Example with a total of 3: positions 10 at 100 then 5 at 110 against a trade of 12.
            // The first position is used up, leaving 2 to take; the second drops to 3 at 110,
            // giving 110 * 3 / 3 = 110.
            while (true)
            {
                var pos = positionsOrdered[0];
                if (tradeQuantity >= pos.Quantity)
                {
                    tradeQuantity -= pos.Quantity;
                    positionsOrdered.RemoveAt(0);
                    if (tradeQuantity == 0)
                    {
                        break;
                    }
                    
                    continue;
                }
                
                // pos is a copy of the tuple, so after being reduced it is written back to the
                // list.
                pos.Quantity -= tradeQuantity;
                positionsOrdered[0] = pos;
                break;
            }

            return SumWeightedPrice(positionsOrdered, null, 0, quantitySum);
        }

        private static decimal GetWeightedPricePart(decimal openPrice, decimal quantity, decimal totalQuantity)
        {
            return openPrice * quantity / totalQuantity;
        }
    }
}
