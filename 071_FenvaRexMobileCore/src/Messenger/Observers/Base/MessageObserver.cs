/*
 * Base for observers that subscribe to one MvvmCross message type and pass each delivered message
 * to a subclass handler. Start stores the messenger and keeps the subscription token; IsStarted
 * reports whether that token is present. Stop disposes the token, so calling Start after Stop
 * subscribes again. A delivered message goes through ShouldHandleMessage and then
 * OnMessageArrived, and an exception from either is logged, not rethrown.
 */
using System;
using System.Threading.Tasks;
using Anotar.NLog;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Base
{
    public abstract class MessageObserver<TMessage> : IMessageObserver
        where TMessage : MvxMessage
    {
        private readonly bool _subscribeOnMainThread;
        private MvxSubscriptionToken _subscriptionToken;

        protected MessageObserver(bool subscribeOnMainThread)
        {
            _subscribeOnMainThread = subscribeOnMainThread;
        }

        protected IMvxMessenger Messenger { get; private set; }

        public bool IsStarted => _subscriptionToken != null;

        public virtual bool ShouldStopOnDisappearing => true;

        public virtual bool ShouldStopOnDestroy => true;

        public virtual void Start(IMvxMessenger messenger)
        {
            // A second Start while subscribed does nothing, so the first messenger stays in place
            // and no duplicate subscription is made.
            if (IsStarted)
            {
                return;
            }

            Messenger = messenger ?? throw new ArgumentNullException(nameof(messenger));
            // The constructor flag chooses main-thread delivery or the messenger's default
            // delivery.
            _subscriptionToken = _subscribeOnMainThread
                ? messenger.SubscribeOnMainThread<TMessage>(OnMessage)
                : messenger.Subscribe<TMessage>(OnMessage);
        }

        public virtual void Stop()
        {
            _subscriptionToken?.Dispose();
            // Clearing the token makes IsStarted false, so a message delivered after Stop is
            // dropped by the check in OnMessage.
            _subscriptionToken = null;
        }

        public virtual bool ShouldHandleMessage(TMessage message) => true;

        protected abstract Task OnMessageArrived(TMessage messageToHandle);

        /// <summary>
        /// This is async void so it fits the messenger's synchronous callback. The catch keeps a
        /// failing handler's exception inside this method and logs it with the observer and message
        /// type names.
        /// </summary>
        private async void OnMessage(TMessage message)
        {
            try
            {
                if (IsStarted && ShouldHandleMessage(message))
                {
                    await OnMessageArrived(message);
                }
            }
            catch (Exception exception)
            {
                LogTo.ErrorException($"{GetType().Name} failed to handle {typeof(TMessage).Name}", exception);
            }
        }
    }
}
