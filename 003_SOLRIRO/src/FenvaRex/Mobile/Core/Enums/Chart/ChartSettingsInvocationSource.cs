/*
 * Lists the screens from which chart settings can be opened.
 */
namespace FenvaRex.Mobile.Core.Enums.Chart
{
    public enum ChartSettingsInvocationSource
    {
        MarketOverview,
        FullscreenChart,
        Settings
    }
}
