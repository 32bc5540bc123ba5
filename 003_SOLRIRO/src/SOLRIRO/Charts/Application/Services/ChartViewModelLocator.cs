/*
 * Holds the simple and extended market chart view models, which are handed in through the two
 * Inject methods, and returns one of them by chart size.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Charts.Contracts.ViewModels.Charts;

namespace SOLRIRO.Charts.Application.Services;

public class ChartViewModelLocator : IChartViewModelLocator, IInjector<IMarketSimpleChartViewModel>, IInjector<IMarketExtendedChartViewModel>
{
    private IMarketSimpleChartViewModel _marketSimpleChartViewModel;
    private IMarketExtendedChartViewModel _marketExtendedChartViewModel;

    /// <summary>
    /// ChartSize.Big gives the extended view model and every other size gives the simple one. A
    /// view model that has not yet been injected comes back as null.
    /// </summary>
    public IMarketChartViewModelBase GetMarketChartViewModel(ChartSize chartSize)
    {
        return chartSize == ChartSize.Big
            ? _marketExtendedChartViewModel
            : _marketSimpleChartViewModel;
    }

    public void Inject(IMarketSimpleChartViewModel service) => _marketSimpleChartViewModel = service;

    public void Inject(IMarketExtendedChartViewModel service) => _marketExtendedChartViewModel = service;
}
