using FenvaRex.Mobile.Core.Enums;

namespace FenvaRex.Mobile.Core.Models.Common
{
    /// <summary>The buttons of a screen's navigation bar by slot.</summary>
    public class NavigationBarActions : Dictionary<NavigationActionItemType, NavigationActionItem>
    {
        public NavigationActionItem GetItem(NavigationActionItemType type) => TryGetValue(type, out var item) ? item : null;
    }
}
