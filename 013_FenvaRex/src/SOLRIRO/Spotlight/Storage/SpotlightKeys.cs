/*
 * Holds the storage key names for spotlight state; each key's text equals its own constant's name.
 */
namespace SOLRIRO.Spotlight.Storage
{
    internal static class SpotlightKeys
    {
        public const string ShownSpotlights = nameof(ShownSpotlights);
        public const string ShowSpotlights = nameof(ShowSpotlights);
    }
}
