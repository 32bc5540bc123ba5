/*
 * Defaults for menu presentation objects: a constant for a missing item icon path, and section
 * titles that are localized with the section type's name as the key.
 */
using FenvaRex.Mobile.Core.Common.Menu;
using FenvaRex.Mobile.Libs.Miscellaneous.Extensions;

namespace FenvaRex.Mobile.Core.PresentationObjects.Common
{
    public static class DefaultValues
    {
        public static class MenuItemPO
        {
            public const string NoIconAssetFilePath = "";
        }

        public static class MenuSectionPO
        {
            public static string GetMenuSectionTitle(MenuSectionType sectionType) => Translate.String(sectionType.ToString());
        }
    }
}
