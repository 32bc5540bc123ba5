/*
 * Contract for objects that can start and end their own subscriptions when asked.
 */
namespace FenvaRex.Mobile.Core.PresentationObjects.Interfaces
{
    public interface ISubscriber
    {
        void Subscribe();

        void Unsubscribe();
    }
}
