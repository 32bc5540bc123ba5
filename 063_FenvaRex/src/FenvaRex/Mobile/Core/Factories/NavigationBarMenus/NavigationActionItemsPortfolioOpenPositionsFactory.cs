/*
 * Builds a navigation bar action set with a single "More" button keyed by ExtendedMoreActions.
 * Title, icon, icon color and accessibility id match the MoreActions variant in
 * NavigationActionItemsPortfolioActiveOrdersFactory. Only the key differs, so
 * GetCommandIfAvailable looks up a different command.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Factories.NavigationBarMenus.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models.Common;

namespace FenvaRex.Mobile.Core.Factories.NavigationBarMenus
{
    public class NavigationActionItemsPortfolioOpenPositionsFactory : NavigationActionItemsFactory, INavigationActionItemsPortfolioOpenPositionsFactory
    {
        public NavigationActionItemsPortfolioOpenPositionsFactory(ILocalizationProvider localizationProvider)
            : base(localizationProvider)
        {
        }

        public override NavigationBarActions Create()
        {
            var navigationBarActions = new NavigationBarActions();

            // The key is used both as the slot in the set and for the command lookup, so changing
            // one without the other would attach a mismatched command.
            navigationBarActions[NavigationActionItemType.ExtendedMoreActions] = new NavigationActionItem
            {
                Title = LocalizationProvider["More"],
                ImageName = "More_Vertical",
                ImageColor = "iconColor",
                AccessibilityId = "TopBarMoreMenu",
                Command = GetCommandIfAvailable(NavigationActionItemType.ExtendedMoreActions)
            };

            return navigationBarActions;
        }
    }
}
