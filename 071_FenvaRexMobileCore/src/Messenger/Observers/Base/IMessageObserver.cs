using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Base
{
    /// <summary>
    /// Listens for one kind of messenger message while started; its owner (usually a view model) starts and stops it.
    /// </summary>
    public interface IMessageObserver
    {
        bool IsStarted { get; }

        /// <summary>Whether the owner stops it when its view disappears.</summary>
        bool ShouldStopOnDisappearing { get; }

        /// <summary>Whether the owner stops it when its view is destroyed.</summary>
        bool ShouldStopOnDestroy { get; }

        void Start(IMvxMessenger messenger);

        void Stop();
    }
}
