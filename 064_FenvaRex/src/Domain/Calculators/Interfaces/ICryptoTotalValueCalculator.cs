/*
 * Adds no members to ITotalValueCalculator and serves as a distinct type for crypto.
 */
namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface ICryptoTotalValueCalculator : ITotalValueCalculator
    {
    }
}
