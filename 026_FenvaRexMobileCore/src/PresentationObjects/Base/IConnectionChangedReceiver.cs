namespace FenvaRex.Mobile.Core.PresentationObjects.Base
{
    /// <summary>Told when the connection to the server is lost and when it is back.</summary>
    public interface IConnectionChangedReceiver
    {
        void OnConnectionLost();

        void OnConnectionRestored();
    }
}
