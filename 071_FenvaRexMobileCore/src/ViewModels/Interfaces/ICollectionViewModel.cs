/*
 * Collection view model contract that adds nothing to ISelectableCollectionItemsHolder<T>.
 */
using FenvaRex.Mobile.Core.Models.Common.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface ICollectionViewModel<T> : ISelectableCollectionItemsHolder<T>
    {
    }
}
