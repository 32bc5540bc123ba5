/*
 * Supplies the time span used as the chart settings update interval.
 */
namespace SOLRIRO.Charts.Application.Services.Interfaces
{
    public interface ITimeSpanChartSettingsUpdateInterval
    {
        TimeSpan Value { get; }
    }
}
