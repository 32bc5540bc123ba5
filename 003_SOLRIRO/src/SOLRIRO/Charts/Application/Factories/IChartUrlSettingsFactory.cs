/*
 * Supplies the URL settings for the simple chart and for the extended chart.
 */
using SOLRIRO.Charts.Application.Models;

namespace SOLRIRO.Charts.Application.Factories
{
    public interface IChartUrlSettingsFactory
    {
        IChartUrlSettings GetForSimpleChart();
        IChartUrlSettings GetForExtendedChart();
    }
}
