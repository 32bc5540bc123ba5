/*
 * Options strategy subtype that adds no members, giving the digital gold variant its own type.
 */
namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces
{
    public interface IClientFinancialOverviewOptionDigitalGoldStrategy : IClientFinancialOverviewOptionsStrategy
    {
    }
}
