/*
 * Holds one public string constant; nameof makes its value equal its own identifier.
 */
namespace SOLRIRO.Watchlists.Application.Models;

public static class FreeTypeMarketDetails
{
    public const string FREE_TYPE_MARKET_WATCHLIST_NAME = nameof(FREE_TYPE_MARKET_WATCHLIST_NAME);
}
