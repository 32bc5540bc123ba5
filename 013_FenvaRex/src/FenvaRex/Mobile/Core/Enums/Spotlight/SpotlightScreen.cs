/*
 * Enum with a single member, Watchlist, whose value is 0.
 */
namespace FenvaRex.Mobile.Core.Enums.Spotlight
{
    public enum SpotlightScreen
    {
        Watchlist
    }
}
