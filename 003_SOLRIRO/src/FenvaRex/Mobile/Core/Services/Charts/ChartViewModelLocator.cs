/*
 * Holds the current simple and extended market chart view models, which other chart services read
 * through IChartViewModelLocator. Each Inject overload replaces the stored instance for its type,
 * so the latest injected view model wins.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;

namespace FenvaRex.Mobile.Core.Services.Charts
{
    public partial class ChartViewModelLocator : IChartViewModelLocator, IInjector<IMarketSimpleChartViewModel>, IInjector<IMarketExtendedChartViewModel>
    {
        private IMarketSimpleChartViewModel _marketSimpleChartViewModel;
        private IMarketExtendedChartViewModel _marketExtendedChartViewModel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Inject(IMarketSimpleChartViewModel service)
        {
            _marketSimpleChartViewModel = service;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Inject(IMarketExtendedChartViewModel service)
        {
            _marketExtendedChartViewModel = service;
        }
    }
}
