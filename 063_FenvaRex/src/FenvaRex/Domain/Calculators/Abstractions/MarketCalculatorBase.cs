/*
 * Shared helper that converts a price to points by multiplying it by the market's point factor
 * divisor.
 */
namespace FenvaRex.Domain.Calculators.Abstractions
{
    public abstract class MarketCalculatorBase
    {
        protected static decimal ConvertToPoint(decimal price, int pointFactorDivisor) => price * pointFactorDivisor;
    }
}
