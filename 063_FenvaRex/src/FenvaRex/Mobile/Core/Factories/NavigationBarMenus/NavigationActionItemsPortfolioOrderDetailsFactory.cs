/*
 * Builds the navigation bar for an order details view around one OrderExtendedActions item. Create
 * returns a visible "More" button wired through GetCommandIfAvailable. CreateEmpty returns a
 * hidden placeholder under the same key.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Factories.NavigationBarMenus.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models.Common;

namespace FenvaRex.Mobile.Core.Factories.NavigationBarMenus
{
    public class NavigationActionItemsPortfolioOrderDetailsFactory : NavigationActionItemsFactory, INavigationActionItemsPortfolioOrderDetailsFactory
    {
        public NavigationActionItemsPortfolioOrderDetailsFactory(ILocalizationProvider localizationProvider)
            : base(localizationProvider)
        {
        }

        public override NavigationBarActions Create()
        {
            var navigationBarActions = new NavigationBarActions();
            // No ImageColor is set here, unlike the sibling factories, so the item keeps the
            // property's default value.
            navigationBarActions[NavigationActionItemType.OrderExtendedActions] = new NavigationActionItem
            {
                Title = LocalizationProvider["More"],
                ImageName = "More_Vertical",
                AccessibilityId = "TopBarMoreMenu",
                Command = GetCommandIfAvailable(NavigationActionItemType.OrderExtendedActions),
            };

            return navigationBarActions;
        }

        /// <summary>
        /// The placeholder keeps the same key and icon but is invisible and transparent, and it has
        /// no title, command or accessibility id.
        /// </summary>
        public override NavigationBarActions CreateEmpty()
        {
            var navigationBarActions = new NavigationBarActions();
            navigationBarActions[NavigationActionItemType.OrderExtendedActions] = new NavigationActionItem
            {
                ImageName = "More_Vertical",
                ImageColor = "transparentColor",
                IsVisible = false
            };

            return navigationBarActions;
        }
    }
}
