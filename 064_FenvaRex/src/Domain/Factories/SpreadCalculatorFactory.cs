/*
 * Hands out one static SpreadCalculator for every underlying type; the argument does not affect
 * the result, so all callers share that single instance.
 */
using FenvaRex.Domain.Calculators;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;

namespace FenvaRex.Domain.Factories
{
    public class SpreadCalculatorFactory : ISpreadCalculatorFactory
    {
        private static readonly ISpreadCalculator Calculator = new SpreadCalculator();

        public ISpreadCalculator Create(MarketUnderlyingType marketUnderlyingType) => Calculator;
    }
}
