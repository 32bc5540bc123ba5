/*
 * Settings holder whose one section is a spotlight configuration created with it.
 */
namespace FenvaRex.Mobile.Core.Services.Config
{
    public class ConfigurationSettings
    {
        public SpotlightConfiguration SpotlightConfiguration { get; } = new SpotlightConfiguration();
    }
}
