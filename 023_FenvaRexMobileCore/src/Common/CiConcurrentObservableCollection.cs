/*
 * Observable collection whose changes all go through one lock, with batching and bulk helpers.
 * While BatchUpdates runs, collection-changed events are held back and one Reset is raised when
 * the outermost batch ends. The bulk helpers clamp or skip bad indices instead of throwing, and
 * each single change still goes through the locked overrides below.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using FenvaRex.Mobile.Core.Common.Interfaces;

namespace FenvaRex.Mobile.Core.Common
{
    public class CiConcurrentObservableCollection<T> : CiObservableCollection<T>, ICiConcurrentObservableCollection<T>
    {
        /// <summary>
        /// The lock is re-entrant for the same thread, so bulk helpers can call Insert and
        /// RemoveAt, whose overrides take it again.
        /// </summary>
        private readonly object _sync = new();
        /// <summary>
        /// Nesting depth of BatchUpdates; collection-changed events pass through only at zero.
        /// </summary>
        private int _batchDepth;

        public CiConcurrentObservableCollection()
        {
        }

        public CiConcurrentObservableCollection(IEnumerable<T> items) : base(items)
        {
        }

        public void BatchUpdates(Action<ICiConcurrentObservableCollection<T>> updates)
        {
            lock (_sync)
            {
                // The finally restores the depth even if updates throws, but the exception then
                // skips the Reset below.
                _batchDepth++;
                try
                {
                    updates(this);
                }
                finally
                {
                    _batchDepth--;
                }

                // Only the outermost batch raises Reset; a nested batch returns with the depth
                // still above zero.
                if (_batchDepth == 0)
                {
                    // Calls the base directly to get past the depth check in this class's
                    // OnCollectionChanged. Count and indexer property changes are not suppressed
                    // during a batch.
                    base.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }
            }
        }

        public void InsertRange(int index, IEnumerable<T> items)
        {
            lock (_sync)
            {
                // The start index is clamped, e.g. with Count 3, index 10 appends at 3 and index
                // -2 inserts at 0; null items adds nothing.
                var position = Math.Clamp(index, 0, Count);
                foreach (var item in items?.ToList() ?? new List<T>())
                {
                    Insert(position++, item);
                }
            }
        }

        public void Insert(IReadOnlyList<int> indices, IReadOnlyList<T> items)
        {
            lock (_sync)
            {
                // Pairs indices with items up to the shorter list, clamping each against the Count
                // after earlier inserts: with Count 2, indices [5,0] and items [a,b], a goes to 2
                // and b to 0.
                for (var i = 0; i < Math.Min(indices.Count, items.Count); i++)
                {
                    Insert(Math.Clamp(indices[i], 0, Count), items[i]);
                }
            }
        }

        public void RemoveAt(IEnumerable<int> indices)
        {
            lock (_sync)
            {
                // Duplicates are dropped and indices are removed highest first so earlier removals
                // do not shift later ones, and out-of-range ones are skipped: with Count 4,
                // [1,3,3,9] removes 3 then 1.
                foreach (var index in indices.Distinct().OrderByDescending(index => index).Where(index => index >= 0 && index < Count))
                {
                    RemoveAt(index);
                }
            }
        }

        public void RemoveAdjacentItems(int index, IEnumerable<T> items)
        {
            lock (_sync)
            {
                // Removes items at the fixed index while each one found there is still in the set,
                // removing it from the set too. With [x,a,b,a,c], index 1 and {a,b}, a and b go
                // and the second a stays, giving [x,a,c].
                var toRemove = new HashSet<T>(items ?? Enumerable.Empty<T>());
                while (index >= 0 && index < Count && toRemove.Remove(this[index]))
                {
                    RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Single-item changes made through the public collection members also take the lock here.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            lock (_sync)
            {
                base.InsertItem(index, item);
            }
        }

        protected override void RemoveItem(int index)
        {
            lock (_sync)
            {
                base.RemoveItem(index);
            }
        }

        protected override void SetItem(int index, T item)
        {
            lock (_sync)
            {
                base.SetItem(index, item);
            }
        }

        protected override void ClearItems()
        {
            lock (_sync)
            {
                base.ClearItems();
            }
        }

        /// <summary>
        /// Drops collection-changed events while a batch is open; the batch's Reset takes their
        /// place.
        /// </summary>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (_batchDepth == 0)
            {
                base.OnCollectionChanged(e);
            }
        }
    }
}
