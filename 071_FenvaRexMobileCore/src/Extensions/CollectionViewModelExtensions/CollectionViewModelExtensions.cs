using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Extensions.CollectionViewModelExtensions;

public static class CollectionViewModelExtensions
{
    /// <summary>
    /// Marks <paramref name="selectedItem" /> as the one selected item of the holder's collection and every other item as not selected.
    /// Items already in that state are left alone unless <paramref name="shouldOverrideSelectionChange" /> (the first selection) asks to set them all.
    /// </summary>
    public static void SelectItem<T>(this ISelectableCollectionItemsHolder<T> holder, T selectedItem, bool shouldOverrideSelectionChange)
        where T : ICollectionItem
    {
        foreach (var item in holder.CollectionItems)
        {
            var selected = Equals(item, selectedItem);
            if (shouldOverrideSelectionChange || item.Selected != selected)
                item.Selected = selected;
        }
    }
}
