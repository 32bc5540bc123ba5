/*
 * Creates the distance-away calculator configured for a given market.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IDistanceAwayCalculatorFactory
    {
        IDistanceAwayCalculator Create(IMarket market);
    }
}
