using FenvaRex.Domain.Calculators;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;

namespace FenvaRex.Domain.Factories
{
    /// <summary>Every underlying type measures its spread in its own points (the point factor divisor the market gives).</summary>
    public class SpreadCalculatorFactory : ISpreadCalculatorFactory
    {
        private static readonly ISpreadCalculator Calculator = new SpreadCalculator();

        public ISpreadCalculator Create(MarketUnderlyingType marketUnderlyingType) => Calculator;
    }
}
