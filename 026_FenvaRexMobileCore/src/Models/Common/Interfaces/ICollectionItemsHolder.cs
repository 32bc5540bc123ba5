/*
 * Contract for anything that exposes an observable collection of items of type T.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;

namespace FenvaRex.Mobile.Core.Models.Common.Interfaces
{
    public interface ICollectionItemsHolder<T>
    {
        ICiObservableCollection<T> CollectionItems { get; }
    }
}
