/*
 * Read-only view over an ObservableCollection. It keeps its own copy of the items, optionally
 * filtered, rebuilds that copy on every source change and re-raises change notifications to its
 * own listeners.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using FenvaRex.Domain.Collections.Interfaces;

namespace FenvaRex.Domain.Adapter.Collections;

public class ReadOnlyObservableCollectionView<T> : IReadOnlyObservableCollection<T>
{
    private readonly ObservableCollection<T> _source;
    private readonly Predicate<T> _filter;
    private List<T> _items;

    public ReadOnlyObservableCollectionView(ObservableCollection<T> source, Predicate<T> filter = null)
    {
        _source = source;
        _filter = filter;
        _items = Select();
        _source.CollectionChanged += OnSourceCollectionChanged;
    }

    public event NotifyCollectionChangedEventHandler CollectionChanged;

    public event PropertyChangedEventHandler PropertyChanged;

    public int Count => _items.Count;

    public T this[int index] => _items[index];

    public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    private List<T> Select() => _filter == null ? _source.ToList() : _source.Where(item => _filter(item)).ToList();

    private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Without a filter the copy matches the source index for index, so the source's event args
        // and their indexes stay valid. With a filter the indexes differ, so a Reset is raised
        // instead.
        if (_filter == null)
        {
            _items = _source.ToList();
            CollectionChanged?.Invoke(this, e);
        }
        else
        {
            _items = Select();
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        // Count and the indexer are notified after every change, even when the count stays the
        // same.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
    }
}
