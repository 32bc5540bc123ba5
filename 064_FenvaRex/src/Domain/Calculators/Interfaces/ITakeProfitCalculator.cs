/*
 * Adds no members to IStopLossTakeProfitCalculator and serves as a distinct take-profit type.
 */
namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface ITakeProfitCalculator : IStopLossTakeProfitCalculator
    {
    }
}
