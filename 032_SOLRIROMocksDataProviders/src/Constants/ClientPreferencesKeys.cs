/*
 * Defines a constant string key naming the hedge client preference.
 */
namespace SOLRIRO.Mocks.DataProviders.Constants
{
    public static class ClientPreferencesKeys
    {
        public const string HedgePreference = "HEDGE_PREFERENCE";
    }
}
