using FenvaRex.Domain.Calculators.Interfaces;

namespace FenvaRex.Domain.Calculators
{
    /// <summary>The spread in the market's points: the difference of buy and sell prices times its point factor divisor.</summary>
    public class SpreadCalculator : ISpreadCalculator
    {
        public decimal Calculate(decimal buyPrice, decimal sellPrice, int pointFactorDivisor) =>
            (buyPrice - sellPrice) * pointFactorDivisor;
    }
}
