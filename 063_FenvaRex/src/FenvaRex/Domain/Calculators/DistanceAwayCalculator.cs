/*
 * Formats price gaps as points or pips by multiplying them by the market's point factor divisor.
 * The number of decimal places shown drops by the divisor's power of ten.
 */
using System;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Domain.Calculators
{
    public class DistanceAwayCalculator : IDistanceAwayCalculator
    {
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly int _pointFactorDivisor;
        private readonly int _pointsDecimalPlaces;

        public DistanceAwayCalculator(IFormattedDecimalFactory formattedDecimalFactory, int pointFactorDivisor, int? priceDecimalPlaces)
        {
            _formattedDecimalFactory = formattedDecimalFactory;
            _pointFactorDivisor = pointFactorDivisor;
            // For example, divisor 10000 removes 4 places, so 5 price decimals leave 1 point
            // decimal. A non-positive divisor removes none, and the result never goes below 0.
            var divisorPlaces = pointFactorDivisor > 0 ? (int)Math.Round(Math.Log10(pointFactorDivisor)) : 0;
            _pointsDecimalPlaces = Math.Max(0, (priceDecimalPlaces ?? 0) - divisorPlaces);
        }

        /// <summary>
        /// The distance is absolute, so the order of the two prices does not matter.
        /// </summary>
        public IFormattedDecimal CalculateDistanceAwayInPointsOrPips(decimal price, decimal otherPrice)
            => ToPoints(Math.Abs(price - otherPrice));

        public IFormattedDecimal CalculateChangeInPointsOrPips(decimal? change)
            => change.HasValue ? ToPoints(change.Value) : FormattedDecimal.Empty;

        /// <summary>
        /// A non-positive divisor yields an empty value instead of a number.
        /// </summary>
        private IFormattedDecimal ToPoints(decimal priceDifference)
            => _pointFactorDivisor > 0
                ? _formattedDecimalFactory.Create(priceDifference * _pointFactorDivisor, _pointsDecimalPlaces)
                : FormattedDecimal.Empty;
    }
}
