namespace FenvaRex.Mobile.Core.Services.Config
{
    /// <summary>The app's configuration settings.</summary>
    public class ConfigurationSettings
    {
        public SpotlightConfiguration SpotlightConfiguration { get; } = new SpotlightConfiguration();
    }
}
