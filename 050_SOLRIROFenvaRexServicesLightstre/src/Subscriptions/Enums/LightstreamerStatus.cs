/*
 * Client connection states, from connecting through the streaming and polling variants to stalled
 * and disconnected.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Subscriptions.Enums
{
    public enum LightstreamerStatus
    {
        Connecting,
        ConnectedStreamSensing,
        ConnectedWsStreaming,
        ConnectedHttpStreaming,
        ConnectedWsPolling,
        ConnectedHttpPolling,
        Stalled,
        DisconnectedWillRetry,
        DisconnectedTryingRecovery,
        Disconnected
    }
}
