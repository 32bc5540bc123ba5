/*
 * Marker interface that gives crypto position P&L calculators their own IPnLCalculator type.
 */
namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface ICryptoPositionPnLCalculator : IPnLCalculator
    {
    }
}
