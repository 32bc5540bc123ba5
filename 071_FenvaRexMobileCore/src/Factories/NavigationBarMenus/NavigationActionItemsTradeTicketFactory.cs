/*
 * Builds the trade ticket's navigation bar actions, a NavigationBarActions map with a single
 * MoreAction entry. Create gives that entry a localized title, the vertical-more image, an
 * accessibility id and the command GetCommandIfAvailable returns for that action type. CreateEmpty
 * fills the same key with the same image but hides the item and makes its image color transparent,
 * leaving title and command unset.
 */
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Factories.NavigationBarMenus.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models.Common;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Factories.NavigationBarMenus
{
    public class NavigationActionItemsTradeTicketFactory : NavigationActionItemsFactory, INavigationActionItemsTradeTicketFactory
    {
        public NavigationActionItemsTradeTicketFactory(ILocalizationProvider localizationProvider) : base(localizationProvider)
        {
        }

        /// <summary>
        /// A new map is built on every call, so a caller can change the result without affecting
        /// later calls.
        /// </summary>
        public override NavigationBarActions Create()
        {
            var result = new NavigationBarActions
            {
                [Enums.NavigationActionItemType.MoreAction] = new()
                 {
                     Title = LocalizationProvider[LocalisationStrings.More],
                     ImageName = "More_Vertical",
                     AccessibilityId = "TopBarMoreMenu",
                     Command = GetCommandIfAvailable(Enums.NavigationActionItemType.MoreAction),
                 },
            };

            return result;
        }

        public override NavigationBarActions CreateEmpty()
        {
            var result = new NavigationBarActions
            {
                [Enums.NavigationActionItemType.MoreAction] = new()
                {
                    ImageName = "More_Vertical",
                    ImageColor = "transparentColor",
                    IsVisible = false,
                },
            };

            return result;
        }
    }
}
