using FenvaRex.Mobile.Core.Models.Common.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    /// <summary>A view model showing a collection of items (tabs, lists) of which one is selected.</summary>
    public interface ICollectionViewModel<T> : ISelectableCollectionItemsHolder<T>
    {
    }
}
