using FenvaRex.Mobile.Core.Common;

namespace FenvaRex.Domain.Adapter.Collections;

/// <summary>Observable collection of the domain pools (bulk add and replace raise one notification).</summary>
public class CiMvxObservableCollection<T> : CiObservableCollection<T>
{
    public CiMvxObservableCollection()
    {
    }

    public CiMvxObservableCollection(IEnumerable<T> items) : base(items)
    {
    }
}
