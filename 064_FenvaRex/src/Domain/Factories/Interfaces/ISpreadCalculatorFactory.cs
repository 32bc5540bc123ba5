/*
 * Chooses a spread calculator for a market underlying type.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface ISpreadCalculatorFactory
    {
        ISpreadCalculator Create(MarketUnderlyingType marketUnderlyingType);
    }
}
