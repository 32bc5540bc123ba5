/*
 * Generic collection that adds only two constructors over CiObservableCollection: one empty and
 * one seeded with items.
 */
using FenvaRex.Mobile.Core.Common;

namespace FenvaRex.Domain.Adapter.Collections;

public class CiMvxObservableCollection<T> : CiObservableCollection<T>
{
    public CiMvxObservableCollection()
    {
    }

    public CiMvxObservableCollection(IEnumerable<T> items) : base(items)
    {
    }
}
