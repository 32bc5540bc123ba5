/*
 * Read-only connection values: server URL, user name, session id and adapter.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces
{
    public interface IStreamingSettings
    {
        string ServerUrl { get; }
        string Username { get; }
        string SessionId { get; }
        string Adapter { get; }
    }
}
