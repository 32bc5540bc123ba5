using System;
using System.Collections.Generic;

namespace FenvaRex.Mobile.Core.Common.Interfaces
{
    /// <summary>An observable list safe to change from several threads, with batched and positional bulk changes.</summary>
    public interface ICiConcurrentObservableCollection<T> : ICiObservableCollection<T>
    {
        /// <summary>Runs <paramref name="updates"/> as one change: a single Reset notification is raised at the end.</summary>
        void BatchUpdates(Action<ICiConcurrentObservableCollection<T>> updates);

        void InsertRange(int index, IEnumerable<T> items);

        /// <summary>Inserts each item at the index given at the same position (indices ascending, as in the final list).</summary>
        void Insert(IReadOnlyList<int> indices, IReadOnlyList<T> items);

        /// <summary>Removes the items at the given indices (any order).</summary>
        void RemoveAt(IEnumerable<int> indices);

        /// <summary>Removes, from <paramref name="index"/> on, the adjacent run of items that are among <paramref name="items"/>.</summary>
        void RemoveAdjacentItems(int index, IEnumerable<T> items);
    }
}
