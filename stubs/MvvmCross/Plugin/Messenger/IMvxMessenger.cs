// Stands in for MvvmCross (own code written from its callers).
using System;

namespace MvvmCross.Plugin.Messenger;

/// <summary>Delivers a published message to the subscribers of its exact type.</summary>
public interface IMvxMessenger
{
    MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak,
        bool isSticky = false) where TMessage : MvxMessage;

    MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak,
        bool isSticky = false) where TMessage : MvxMessage;

    /// <summary>isSticky: the message is kept and handed to later sticky subscribers of its type.</summary>
    void Publish<TMessage>(TMessage message, bool isSticky = false) where TMessage : MvxMessage;

    void Publish(MvxMessage message, bool isSticky = false);
}
