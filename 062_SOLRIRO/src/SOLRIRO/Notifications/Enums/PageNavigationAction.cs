/*
 * Enumerates navigation targets, implicitly numbered from 0 (PriceAlerts) to 7
 * (MarketsCommentary).
 */
namespace SOLRIRO.Notifications.Enums
{
    public enum PageNavigationAction
    {
        PriceAlerts,
        Watchlist,
        AddFunds,
        UpdateMarketingPreferences,
        PerformanceAnalytics,
        UpdateAccountInformation,
        MarketsInformationPage,
        MarketsCommentary
    }
}
