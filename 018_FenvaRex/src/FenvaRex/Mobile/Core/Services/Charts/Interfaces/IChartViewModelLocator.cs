/*
 * Declares a contract that maps a ChartSize value to a market chart view model, returned as the
 * IMarketChartViewModelBase abstraction.
 */
namespace FenvaRex.Mobile.Core.Services.Charts.Interfaces
{
    using System.Runtime.CompilerServices;
    using FenvaRex.Mobile.Core.Enums.Chart;
    using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;

    public interface IChartViewModelLocator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        IMarketChartViewModelBase GetMarketChartViewModel(ChartSize chartSize);
    }
}
