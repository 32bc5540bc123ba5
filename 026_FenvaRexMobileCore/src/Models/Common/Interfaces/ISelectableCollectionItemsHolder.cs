/*
 * Item holder that also tracks one selected item, which callers can set.
 */
namespace FenvaRex.Mobile.Core.Models.Common.Interfaces
{
    public interface ISelectableCollectionItemsHolder<T> : ICollectionItemsHolder<T>
    {
        T SelectedCollectionItem { get; set; }
    }
}
