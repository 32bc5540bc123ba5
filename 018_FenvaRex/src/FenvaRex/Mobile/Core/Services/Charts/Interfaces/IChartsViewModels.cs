/*
 * Gives access to the simple and the extended chart view models, which both build on the market
 * chart base contract.
 */
namespace FenvaRex.Mobile.Core.Services.Charts.Interfaces
{
    using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
    using SOLRIRO.Charts.Contracts.ViewModels.Charts;

    public interface IChartsViewModels
    {
        IMarketSimpleChartViewModel Simple { get; }

        IMarketExtendedChartViewModel Extended { get; }
    }
}
