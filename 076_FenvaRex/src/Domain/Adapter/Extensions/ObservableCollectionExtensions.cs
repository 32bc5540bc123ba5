/*
 * Shortcuts that wrap an ObservableCollection in a ReadOnlyObservableCollectionView, with or
 * without a filter. Each call creates a new view subscribed to the source.
 */
using System.Collections.ObjectModel;
using FenvaRex.Domain.Adapter.Collections;
using FenvaRex.Domain.Collections.Interfaces;

namespace FenvaRex.Domain.Adapter.Extensions;

public static class ObservableCollectionExtensions
{
    public static IReadOnlyObservableCollection<T> AsReadOnlyObservableCollection<T>(this ObservableCollection<T> source) =>
        new ReadOnlyObservableCollectionView<T>(source);

    public static IReadOnlyObservableCollection<T> AsReadOnlyObservableCollection<T>(this ObservableCollection<T> source, Predicate<T> filter) =>
        new ReadOnlyObservableCollectionView<T>(source, filter);
}
