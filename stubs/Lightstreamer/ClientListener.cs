// Stands in for the Lightstreamer .NET client (not the real library; own code written from its callers).
namespace com.lightstreamer.client
{
    /// <summary>Receives the events of a <see cref="LightstreamerClient"/> it was added to.</summary>
    public interface ClientListener
    {
        void onListenStart();
        void onListenEnd();
        void onServerError(int errorCode, string errorMessage);
        void onStatusChange(string status);
        void onPropertyChange(string property);
    }
}
