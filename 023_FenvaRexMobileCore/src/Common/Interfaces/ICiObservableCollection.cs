/*
 * A list that raises collection and property change notifications and adds bulk and in-place
 * edits. Its AddRange is an instance member, so it takes precedence over ListExtensions.AddRange.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace FenvaRex.Mobile.Core.Common.Interfaces
{
    public interface ICiObservableCollection<T> : IList<T>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        void AddRange(IEnumerable<T> items);

        void ReplaceWith(IEnumerable<T> items);

        void ReplaceItem(int index, T item);

        void RefreshItem(T item);

        void Move(int oldIndex, int newIndex);
    }
}
