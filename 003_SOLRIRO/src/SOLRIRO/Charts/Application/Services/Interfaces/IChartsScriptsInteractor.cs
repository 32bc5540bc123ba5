/*
 * Passes a chosen interval to the scripts of either the simple or the extended chart.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Charts;

namespace SOLRIRO.Charts.Application.Services.Interfaces
{
    public interface IChartsScriptsInteractor
    {
        void SetIntervalForSimpleChart(IntervalPO interval);
        void SetIntervalForExtendedChart(IntervalPO interval);
    }
}
