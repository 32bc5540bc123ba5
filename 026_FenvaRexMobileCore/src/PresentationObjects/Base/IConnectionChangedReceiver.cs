/*
 * Callbacks for objects that react when the connection is lost and when it is restored.
 */
namespace FenvaRex.Mobile.Core.PresentationObjects.Base
{
    public interface IConnectionChangedReceiver
    {
        void OnConnectionLost();

        void OnConnectionRestored();
    }
}
