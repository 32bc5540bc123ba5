/*
 * Bundles one simple and one extended chart view model behind IChartsViewModels. Both are set once
 * in the constructor, with no null checks, and exposed read-only.
 */
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Charts.Contracts.ViewModels.Charts;

namespace SOLRIRO.Charts.Application.Services;

public class ChartsViewModels : IChartsViewModels
{
    public ChartsViewModels(IMarketSimpleChartViewModel simple, IMarketExtendedChartViewModel extended)
    {
        Simple = simple;
        Extended = extended;
    }

    public IMarketSimpleChartViewModel Simple { get; }

    public IMarketExtendedChartViewModel Extended { get; }
}
