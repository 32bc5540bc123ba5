/*
 * Lists the screens from which the chart settings can be opened.
 */
namespace SOLRIRO.Charts.Application.Enums
{
    public enum ChartSettingsInvocationSource
    {
        MarketOverview,
        FullscreenChart,
        Settings
    }
}
