namespace SOLRIRO.Watchlists.Application.Models;

/// <summary>The watchlist that holds free-type (custom) markets, known by its name.</summary>
public static class FreeTypeMarketDetails
{
    public const string FREE_TYPE_MARKET_WATCHLIST_NAME = nameof(FREE_TYPE_MARKET_WATCHLIST_NAME);
}
