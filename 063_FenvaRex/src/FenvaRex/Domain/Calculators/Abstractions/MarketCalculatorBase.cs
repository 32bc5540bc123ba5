namespace FenvaRex.Domain.Calculators.Abstractions
{
    /// <summary>Base of the calculators that work in a market's points: a market's prices are its points divided by its PointFactorDivisor.</summary>
    public abstract class MarketCalculatorBase
    {
        protected static decimal ConvertToPoint(decimal price, int pointFactorDivisor) => price * pointFactorDivisor;
    }
}
