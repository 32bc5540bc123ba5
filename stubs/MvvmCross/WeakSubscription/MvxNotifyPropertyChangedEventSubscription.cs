// Stands in for MvvmCross (own code written from its callers).
using System;
using System.ComponentModel;

namespace MvvmCross.WeakSubscription;

public class MvxNotifyPropertyChangedEventSubscription : MvxWeakEventSubscription<INotifyPropertyChanged, PropertyChangedEventArgs>
{
    public MvxNotifyPropertyChangedEventSubscription(INotifyPropertyChanged source, EventHandler<PropertyChangedEventArgs> targetEventHandler)
        : base(source, nameof(INotifyPropertyChanged.PropertyChanged), targetEventHandler)
    {
    }
}
