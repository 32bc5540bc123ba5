/*
 * Calculator that expresses a price distance or a change in points or pips as formatted decimals.
 * The change may be null.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface IDistanceAwayCalculator
    {
        IFormattedDecimal CalculateDistanceAwayInPointsOrPips(decimal price, decimal otherPrice);

        IFormattedDecimal CalculateChangeInPointsOrPips(decimal? change);
    }
}
