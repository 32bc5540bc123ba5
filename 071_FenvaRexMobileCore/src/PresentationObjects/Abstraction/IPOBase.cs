/*
 * Bindable presentation object contract with paired calls to attach and detach its event
 * subscriptions.
 */
namespace FenvaRex.Mobile.Core.PresentationObjects.Abstraction
{
    public interface IPOBase : IBindableBase
    {
        void AttachEvents();

        void DetachEvents();
    }
}
