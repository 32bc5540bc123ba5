/*
 * Computes the margin required, as Money, for a quantity on an options market.
 */
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface IMarginRequiredCalculator
    {
        Money CalculateForOptionsMarket(decimal quantity, IMarket market);
    }
}
