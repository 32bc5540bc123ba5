/*
 * ObservableCollection with bulk changes that raise one collection event each instead of one per
 * item, plus helpers to replace or refresh a single item. The bulk methods write to the inner list
 * directly, then raise Count, indexer and collection events themselves.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using FenvaRex.Mobile.Core.Common.Interfaces;

namespace FenvaRex.Mobile.Core.Common
{
    public class CiObservableCollection<T> : ObservableCollection<T>, ICiObservableCollection<T>
    {
        public CiObservableCollection()
        {
        }

        public CiObservableCollection(IEnumerable<T> items) : base(items ?? Enumerable.Empty<T>())
        {
        }

        public void AddRange(IEnumerable<T> items)
        {
            // The input is copied once; null or empty input returns without raising anything.
            var added = items?.ToList() ?? new List<T>();
            if (added.Count == 0)
            {
                return;
            }

            // Rejects a change made from inside a CollectionChanged handler, as the base methods
            // do.
            CheckReentrancy();
            var startIndex = Items.Count;
            foreach (var item in added)
            {
                // Writes go to Items so that no event is raised for each item.
                Items.Add(item);
            }

            RaiseCountAndIndexerChanged();
            // One Add event carries every new item and where they start: with Count 2, adding
            // [a,b] reports two items at index 2.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, added, startIndex));
        }

        public void ReplaceWith(IEnumerable<T> items)
        {
            var newItems = items?.ToList() ?? new List<T>();

            CheckReentrancy();
            // A null or empty input clears the collection, and Reset is still raised.
            Items.Clear();
            foreach (var item in newItems)
            {
                Items.Add(item);
            }

            RaiseCountAndIndexerChanged();
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void ReplaceItem(int index, T item)
        {
            // An index in range replaces the item there. A negative index inserts at 0, and any
            // index at or past Count appends: with Count 3, index 7 inserts at 3.
            if (index >= 0 && index < Count)
            {
                this[index] = item;
            }
            else
            {
                Insert(index < 0 ? 0 : Count, item);
            }
        }

        public void RefreshItem(T item)
        {
            // Only the first equal item is found; if none is found, nothing is raised.
            var index = IndexOf(item);
            if (index < 0)
            {
                return;
            }

            // The data is unchanged; the indexer change and a Replace with the same item as old
            // and new prompt views to redraw that row.
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, item, index));
        }

        private void RaiseCountAndIndexerChanged()
        {
            // Count is raised even when ReplaceWith leaves the count unchanged.
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
        }
    }
}
