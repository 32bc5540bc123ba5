/*
 * Adds no members to IStopLossTakeProfitCalculator and serves as a distinct stop-loss type.
 */
namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface IStopLossCalculator : IStopLossTakeProfitCalculator
    {
    }
}
