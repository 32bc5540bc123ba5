/*
 * Adds batched, ranged and multi-index insert and remove operations to ICiObservableCollection.
 * BatchUpdates hands the collection to a callback that performs the edits.
 */
using System;
using System.Collections.Generic;

namespace FenvaRex.Mobile.Core.Common.Interfaces
{
    public interface ICiConcurrentObservableCollection<T> : ICiObservableCollection<T>
    {
        void BatchUpdates(Action<ICiConcurrentObservableCollection<T>> updates);

        void InsertRange(int index, IEnumerable<T> items);

        void Insert(IReadOnlyList<int> indices, IReadOnlyList<T> items);

        void RemoveAt(IEnumerable<int> indices);

        void RemoveAdjacentItems(int index, IEnumerable<T> items);
    }
}
