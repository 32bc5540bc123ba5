/*
 * Adds no members to the knockout stop-loss/take-profit calculator contract.
 */
namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface IKnockoutTakeProfitCalculator : IKnockoutStopLossTakeProfitCalculator
    {
    }
}
