/*
 * Computes a position's profit or loss as Money at a given current price.
 */
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface IPnLCalculator
    {
        bool IsCalculationRequired { get; }

        Money Calculate(IPosition position, decimal currentPrice);
    }
}
