/*
 * Computes the total value, as Money, of a quantity traded in a given direction on a market.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface ITotalValueCalculator
    {
        Money CalculateTotalValue(IMarket market, Direction direction, decimal quantity);
    }
}
