// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Base;
using MvvmCross.Plugin.Messenger.EventArguments;

namespace MvvmCross.Plugin.Messenger;

/// <summary>
/// Unlike the MvvmCross hub, subscriptions here take no tag and there is no thread-pool delivery.
/// Adding or removing a subscription publishes no MvxSubscriberChangeMessage.
/// </summary>
public class MvxMessengerHub : IMvxMessenger
{
    private readonly object _syncRoot = new object();
    private readonly Dictionary<Type, Dictionary<Guid, MvxSubscription>> _subscriptions = new();
    private readonly Dictionary<Type, MvxMessage> _stickyMessages = new();
    private readonly IMvxMainThreadAsyncDispatcher _mainThreadDispatcher;

    public MvxMessengerHub(IMvxMainThreadAsyncDispatcher mainThreadDispatcher)
    {
        _mainThreadDispatcher = mainThreadDispatcher ?? throw new ArgumentNullException(nameof(mainThreadDispatcher));
    }

    public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak,
        bool isSticky = false) where TMessage : MvxMessage =>
        AddSubscription(deliveryAction, reference, isSticky, action => action());

    public MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction,
        MvxReference reference = MvxReference.Weak, bool isSticky = false) where TMessage : MvxMessage =>
        AddSubscription(deliveryAction, reference, isSticky, action => _mainThreadDispatcher.ExecuteOnMainThreadAsync(action));

    public void Publish<TMessage>(TMessage message, bool isSticky = false) where TMessage : MvxMessage =>
        Publish(message, typeof(TMessage), isSticky);

    public void Publish(MvxMessage message, bool isSticky = false) =>
        Publish(message, message?.GetType(), isSticky);

    private void Publish(MvxMessage message, Type messageType, bool isSticky)
    {
        if (message == null)
            throw new ArgumentNullException(nameof(message));
        MvxSubscription[] subscriptions;
        lock (_syncRoot)
        {
            if (isSticky)
                _stickyMessages[messageType] = message;
            subscriptions = _subscriptions.TryGetValue(messageType, out var ofType) ? ofType.Values.ToArray() : Array.Empty<MvxSubscription>();
        }
        foreach (var subscription in subscriptions)
        {
            if (!subscription.Deliver(message))
                RemoveSubscription(messageType, subscription.Id);
        }
    }

    private MvxSubscriptionToken AddSubscription<TMessage>(Action<TMessage> deliveryAction, MvxReference reference, bool isSticky,
        Action<Action> runner) where TMessage : MvxMessage
    {
        if (deliveryAction == null)
            throw new ArgumentNullException(nameof(deliveryAction));
        Action<MvxMessage> action = message => deliveryAction((TMessage)message);
        var subscription = new MvxSubscription(action, reference, runner);
        MvxMessage sticky = null;
        lock (_syncRoot)
        {
            if (!_subscriptions.TryGetValue(typeof(TMessage), out var ofType))
                _subscriptions[typeof(TMessage)] = ofType = new Dictionary<Guid, MvxSubscription>();
            ofType[subscription.Id] = subscription;
            if (isSticky)
                _stickyMessages.TryGetValue(typeof(TMessage), out sticky);
        }
        if (sticky != null)
            subscription.Deliver(sticky);
        // The token holds the wrapping action, so a weak subscription lives as long as the token.
        return new MvxSubscriptionToken(() => RemoveSubscription(typeof(TMessage), subscription.Id), action);
    }

    private void RemoveSubscription(Type messageType, Guid id)
    {
        lock (_syncRoot)
        {
            if (_subscriptions.TryGetValue(messageType, out var ofType) && ofType.Remove(id) && ofType.Count == 0)
                _subscriptions.Remove(messageType);
        }
    }
}
