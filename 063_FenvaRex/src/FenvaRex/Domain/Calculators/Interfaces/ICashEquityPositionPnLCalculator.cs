/*
 * Marker interface that gives cash equity position P&L calculators their own IPnLCalculator type.
 */
namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface ICashEquityPositionPnLCalculator : IPnLCalculator
    {
    }
}
