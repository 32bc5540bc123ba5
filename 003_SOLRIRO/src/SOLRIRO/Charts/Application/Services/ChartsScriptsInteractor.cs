/*
 * Forwards interval changes to the small or the big market chart view model by running that view
 * model's SetChartIntervalCommand.
 */
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using System;
using SOLRIRO.Charts.Application.Services.Interfaces;

namespace SOLRIRO.Charts.Application.Services;

public class ChartsScriptsInteractor : IChartsScriptsInteractor
{
    private readonly Lazy<IChartViewModelLocator> _chartViewModelLocator;

    /// <summary>
    /// The locator is lazy, so it is resolved on the first interval call rather than when this
    /// object is constructed.
    /// </summary>
    public ChartsScriptsInteractor(Lazy<IChartViewModelLocator> chartViewModelLocator)
    {
        _chartViewModelLocator = chartViewModelLocator;
    }

    public void SetIntervalForSimpleChart(IntervalPO interval)
    {
        _chartViewModelLocator.Value.GetMarketChartViewModel(ChartSize.Small).SetChartIntervalCommand.Execute(interval);
    }

    public void SetIntervalForExtendedChart(IntervalPO interval)
    {
        _chartViewModelLocator.Value.GetMarketChartViewModel(ChartSize.Big).SetChartIntervalCommand.Execute(interval);
    }
}
