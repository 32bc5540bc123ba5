using System.Collections.Generic;
using System.Collections.Specialized;

namespace FenvaRex.Domain.Collections.Interfaces;

public interface IReadOnlyObservableCollection<out T> : IReadOnlyList<T>, INotifyCollectionChanged
{
}
