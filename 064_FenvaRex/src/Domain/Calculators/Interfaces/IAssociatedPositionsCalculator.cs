/*
 * Contract for combining a trade's quantity and price with the positions already held in one
 * market; the quantity method sets an isReversingPosition out flag, which the weighted-price
 * method takes back as an input along with a quantity sum.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface IAssociatedPositionsCalculator
    {
        public decimal CalculateAssociatedQuantity(
            IEnumerable<IPosition> positionsForMarket,
            decimal? currentQuantity,
            bool isTradeSameDirection,
            out bool isReversingPosition);

        public decimal CalculateWeightedPrice(
            IList<IPosition> positionsForMarket,
            decimal? currentQuantity,
            decimal currentPrice,
            Direction tradeDirection,
            Direction existingPositionsDirection,
            decimal quantitySum,
            bool isReversingPosition);
    }
}
