/*
 * Read-only indexed list that also raises collection-changed and property-changed notifications.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace FenvaRex.Domain.Collections.Interfaces;

public interface IReadOnlyObservableCollection<out T> : IReadOnlyList<T>, INotifyCollectionChanged, INotifyPropertyChanged
{
}
