// Stands in for MvvmCross (own code written from its callers).
using System;

namespace MvvmCross.WeakSubscription;

public class MvxGeneralEventSubscription<TSource, TEventArgs> : MvxWeakEventSubscription<TSource, TEventArgs>
    where TSource : class where TEventArgs : EventArgs
{
    public MvxGeneralEventSubscription(TSource source, string eventName, EventHandler<TEventArgs> targetEventHandler)
        : base(source, eventName, targetEventHandler)
    {
    }
}
