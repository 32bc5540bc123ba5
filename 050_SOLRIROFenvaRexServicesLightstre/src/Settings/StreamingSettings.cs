/*
 * Immutable IStreamingSettings holder: the constructor stores the server URL, username, session id
 * and adapter exactly as given, nulls included and without validation, behind get-only properties.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Settings
{
    public class StreamingSettings : IStreamingSettings 
    {
        public StreamingSettings(string serverUrl, string username, string sessionId, string adapter)
        {
            ServerUrl = serverUrl;
            Username = username;
            SessionId = sessionId;
            Adapter = adapter;
        }

        public string ServerUrl { get; }
        public string Username { get; }
        public string SessionId { get; }
        public string Adapter { get; }
    }
}
