/*
 * Builds a navigation bar action set holding one item under the MoreActions key. The item has the
 * localized "More" title and a fixed icon, icon color and accessibility id. Its command comes from
 * the inherited GetCommandIfAvailable for the same key, so the base factory decides what the
 * button runs.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Factories.NavigationBarMenus.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models.Common;

namespace FenvaRex.Mobile.Core.Factories.NavigationBarMenus
{
    public class NavigationActionItemsPortfolioActiveOrdersFactory : NavigationActionItemsFactory, INavigationActionItemsPortfolioActiveOrdersFactory
    {
        public NavigationActionItemsPortfolioActiveOrdersFactory(ILocalizationProvider localizationProvider)
            : base(localizationProvider)
        {
        }

        public override NavigationBarActions Create()
        {
            var navigationBarActions = new NavigationBarActions();

            // Using the indexer means a second assignment to this key would replace the item, not
            // add another.
            navigationBarActions[NavigationActionItemType.MoreActions] = new NavigationActionItem
            {
                Title = LocalizationProvider["More"],
                ImageName = "More_Vertical",
                ImageColor = "iconColor",
                AccessibilityId = "TopBarMoreMenu",
                Command = GetCommandIfAvailable(NavigationActionItemType.MoreActions)
            };

            return navigationBarActions;
        }
    }
}
