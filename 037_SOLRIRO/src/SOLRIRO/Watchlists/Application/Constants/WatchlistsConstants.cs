/*
 * Holds fixed limits for watchlists, such as the longest allowed name.
 */
namespace SOLRIRO.Watchlists.Application.Constants
{
    public static class WatchlistsConstants
    {
        public const int WatchlistNameMaxLength = 100;
    }
}
