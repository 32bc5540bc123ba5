/*
 * Map from action type to its item; GetItem returns null instead of throwing when a type has no
 * entry.
 */
using FenvaRex.Mobile.Core.Enums;

namespace FenvaRex.Mobile.Core.Models.Common
{
    public class NavigationBarActions : Dictionary<NavigationActionItemType, NavigationActionItem>
    {
        public NavigationActionItem GetItem(NavigationActionItemType type) => TryGetValue(type, out var item) ? item : null;
    }
}
