/*
 * Sets the selection state of a holder's collection items so that only items equal to the given
 * item are selected.
 */
using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Extensions.CollectionViewModelExtensions
{
    public static class CollectionViewModelExtensions
    {
        public static void SelectItem<T>(this ISelectableCollectionItemsHolder<T> holder, T selectedItem, bool shouldOverrideSelectionChange)
            where T : ICollectionItem
        {
            foreach (var item in holder.CollectionItems)
            {
                var selected = Equals(item, selectedItem);
                // Without the override flag, only items whose state actually changes get the
                // setter called; with it, every item is assigned.
                if (shouldOverrideSelectionChange || item.Selected != selected)
                    item.Selected = selected;
            }
        }
    }
}
