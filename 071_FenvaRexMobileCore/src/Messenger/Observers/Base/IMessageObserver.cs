/*
 * Contract for an observer that subscribes through a messenger. It can be stopped, and it has
 * flags for stopping on disappearing or on destroy.
 */
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Base
{
    public interface IMessageObserver
    {
        bool IsStarted { get; }

        bool ShouldStopOnDisappearing { get; }

        bool ShouldStopOnDestroy { get; }

        void Start(IMvxMessenger messenger);

        void Stop();
    }
}
