/*
 * Expresses the spread between buy and sell prices in points by scaling with the point factor
 * divisor.
 */
using FenvaRex.Domain.Calculators.Interfaces;

namespace FenvaRex.Domain.Calculators
{
    public class SpreadCalculator : ISpreadCalculator
    {
        /// <summary>
        /// Example: (1.1002 - 1.1000) × 10000 = 2 points.
        /// </summary>
        public decimal Calculate(decimal buyPrice, decimal sellPrice, int pointFactorDivisor) =>
            (buyPrice - sellPrice) * pointFactorDivisor;
    }
}
