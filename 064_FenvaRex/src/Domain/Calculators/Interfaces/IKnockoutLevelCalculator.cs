/*
 * Contract for producing knockout levels. The first batch takes the current buy and sell prices
 * and a minimum distance. Later batches start from lastLevel. Both take the increment, scaling
 * factors, market type and levelCount.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface IKnockoutLevelCalculator
    {
        IEnumerable<decimal> CalculateFirstKnockoutLevels(decimal? buyPrice, decimal? sellPrice, decimal? knockoutMinDistance,
            decimal? knockoutIncrement, int pointFactorDivisor, decimal? betPer, decimal? trailingStopConversionFactor,
            KnockoutMarketType knockoutMarketType, int levelCount);

        IEnumerable<decimal> CalculateNextKnockoutLevels(decimal lastLevel, decimal? knockoutIncrement, int pointFactorDivisor,
            decimal? betPer, decimal? trailingStopConversionFactor, KnockoutMarketType knockoutMarketType, int levelCount);
    }
}
