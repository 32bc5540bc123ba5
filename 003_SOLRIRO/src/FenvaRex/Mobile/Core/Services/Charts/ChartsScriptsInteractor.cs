/*
 * Sets the selected interval on the simple or extended chart view model, as requested through
 * IChartsScriptsInteractor.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using System.Runtime.CompilerServices;
using System;

namespace FenvaRex.Mobile.Core.Services.Charts
{
    public class ChartsScriptsInteractor : IChartsScriptsInteractor
    {
        /// <summary>
        /// Lazy defers resolving the locator until the first interval is set; each call then reads
        /// the locator's current view model.
        /// </summary>
        private readonly Lazy<IChartViewModelLocator> _chartViewModelLocator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChartsScriptsInteractor(Lazy<IChartViewModelLocator> chartViewModelLocator)
        {
            _chartViewModelLocator = chartViewModelLocator;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIntervalForSimpleChart(IntervalPO interval)
        {
            _chartViewModelLocator.Value.MarketSimpleChartViewModel.SelectedIntervalV2 = interval;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIntervalForExtendedChart(IntervalPO interval)
        {
            _chartViewModelLocator.Value.MarketExtendedChartViewModel.SelectedIntervalV2 = interval;
        }
    }
}
