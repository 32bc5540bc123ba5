/*
 * Supplies the profit-and-loss calculator to use for positions in a given market.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IPositionPnLCalculatorFactory
    {
        IPnLCalculator Create(IMarket market);
    }
}
