/*
 * Holds a single string key naming the filter settings configuration.
 */
namespace SOLRIRO.Markets.Application.Constants;

public static class MarketsConstants
{
    public const string FilterSettingsConfigKey = "SOLRIRO_filter_settings_config_key";
}
