/*
 * States a market search screen can show, including variants for price alerts.
 */
namespace SOLRIRO.Markets.Application.Enums;

public enum MarketSearchResult
{
    NotInitialized,
    Found,
    NotFound,
    RecentSearches,
    NotInitializedForPriceAlerts,
    FoundForAlerts,
}
