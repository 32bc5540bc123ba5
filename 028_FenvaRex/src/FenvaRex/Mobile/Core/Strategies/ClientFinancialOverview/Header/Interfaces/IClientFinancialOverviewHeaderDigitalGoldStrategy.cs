/*
 * Header strategy subtype that adds no members, giving the digital gold variant its own type.
 */
namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header.Interfaces
{
    public interface IClientFinancialOverviewHeaderDigitalGoldStrategy : IClientFinancialOverviewHeaderStrategy
    {
    }
}
