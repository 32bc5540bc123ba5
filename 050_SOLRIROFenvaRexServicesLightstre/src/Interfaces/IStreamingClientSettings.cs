/*
 * Exposes server addresses, and lets callers replace the settings or disable streaming.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces
{
    public interface IStreamingClientSettings
    {
        string ServerAddresses { get; }
        void ReplaceSettings(IStreamingSettings streamingSettings);
        void DisableLightstreamer();
    }
}
