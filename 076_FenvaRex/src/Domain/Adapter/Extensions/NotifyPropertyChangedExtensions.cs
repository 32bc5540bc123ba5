/*
 * Turns an object's PropertyChanged event into an IObservable of its event args. The handler is
 * attached when subscribed to and detached when the subscription is disposed.
 */
using System.ComponentModel;
using System.Reactive.Linq;

namespace FenvaRex.Domain.Adapter.Extensions;

public static class NotifyPropertyChangedExtensions
{
    public static IObservable<PropertyChangedEventArgs> FromPropertyChangedEvent(this INotifyPropertyChanged source)
    {
        return Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                handler => source.PropertyChanged += handler,
                handler => source.PropertyChanged -= handler)
            .Select(pattern => pattern.EventArgs);
    }
}
