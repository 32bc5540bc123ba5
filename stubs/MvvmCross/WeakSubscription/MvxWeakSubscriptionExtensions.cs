// Stands in for MvvmCross (own code written from its callers).
using System;
using System.ComponentModel;

namespace MvvmCross.WeakSubscription;

public static class MvxWeakSubscriptionExtensions
{
    public static MvxNotifyPropertyChangedEventSubscription WeakSubscribe(this INotifyPropertyChanged source,
        EventHandler<PropertyChangedEventArgs> eventHandler) =>
        new(source, eventHandler);

    public static MvxGeneralEventSubscription<TSource, TEventArgs> WeakSubscribe<TSource, TEventArgs>(this TSource source,
        string eventName, EventHandler<TEventArgs> eventHandler) where TSource : class where TEventArgs : EventArgs =>
        new(source, eventName, eventHandler);
}
