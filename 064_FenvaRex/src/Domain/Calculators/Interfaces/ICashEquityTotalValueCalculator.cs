/*
 * Adds no members to ITotalValueCalculator and serves as a distinct type for cash equity.
 */
namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface ICashEquityTotalValueCalculator : ITotalValueCalculator
    {
    }
}
