/*
 * Marker interface that gives position P&L calculators their own IPnLCalculator type.
 */
namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface IPositionPnLCalculator : IPnLCalculator
    {
    }
}
