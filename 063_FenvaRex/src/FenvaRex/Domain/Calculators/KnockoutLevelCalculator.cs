/*
 * Produces ladders of knockout levels in price units, stepping away from the current price by the
 * market's increment: upward for Bear, downward otherwise. Point inputs become prices by dividing
 * by the point factor divisor, which is treated as 1 when not positive. betPer and the trailing
 * stop factor are not used.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Calculators
{
    public class KnockoutLevelCalculator : IKnockoutLevelCalculator
    {
        public IEnumerable<decimal> CalculateFirstKnockoutLevels(decimal? buyPrice, decimal? sellPrice, decimal? knockoutMinDistance,
            decimal? knockoutIncrement, int pointFactorDivisor, decimal? betPer, decimal? trailingStopConversionFactor,
            KnockoutMarketType knockoutMarketType, int levelCount)
        {
            var isBear = knockoutMarketType == KnockoutMarketType.Bear;
            var increment = ToPrice(knockoutIncrement, pointFactorDivisor);
            // Bear uses the buy price and others use the sell price. A missing price, a
            // non-positive increment or a non-positive level count returns an empty result.
            if ((isBear ? buyPrice : sellPrice) is not { } price || increment <= 0m || levelCount <= 0)
            {
                return Array.Empty<decimal>();
            }

            var minDistance = ToPrice(knockoutMinDistance, pointFactorDivisor);
            // The first level is the price moved by the minimum distance, rounded outward to a
            // multiple of the increment. For example, Bull with sell 105.3, minimum distance 2 and
            // increment 1 gives floor(103.3) = 103, then 102, 101 and so on.
            var first = isBear
                ? Math.Ceiling((price + minDistance) / increment) * increment
                : Math.Floor((price - minDistance) / increment) * increment;

            return Levels(first, increment, isBear, levelCount);
        }

        public IEnumerable<decimal> CalculateNextKnockoutLevels(decimal lastLevel, decimal? knockoutIncrement, int pointFactorDivisor,
            decimal? betPer, decimal? trailingStopConversionFactor, KnockoutMarketType knockoutMarketType, int levelCount)
        {
            var isBear = knockoutMarketType == KnockoutMarketType.Bear;
            var increment = ToPrice(knockoutIncrement, pointFactorDivisor);
            if (increment <= 0m || levelCount <= 0)
            {
                return Array.Empty<decimal>();
            }

            // Continues one increment beyond lastLevel in the ladder's direction.
            return Levels(isBear ? lastLevel + increment : lastLevel - increment, increment, isBear, levelCount);
        }

        private static List<decimal> Levels(decimal first, decimal increment, bool isBear, int levelCount)
        {
            var levels = new List<decimal>();
            // Stops at levelCount or at the first non-positive level, so a Bull ladder near zero
            // can return fewer levels than requested.
            for (var level = first; levels.Count < levelCount && level > 0m; level += isBear ? increment : -increment)
            {
                levels.Add(level);
            }

            return levels;
        }

        private static decimal ToPrice(decimal? points, int pointFactorDivisor) =>
            (points ?? 0m) / (pointFactorDivisor > 0 ? pointFactorDivisor : 1);
    }
}
