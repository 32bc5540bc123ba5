using FenvaRex.Mobile.Core.Common.Menu;
using FenvaRex.Mobile.Libs.Miscellaneous.Extensions;

namespace FenvaRex.Mobile.Core.PresentationObjects.Common
{
    /// <summary>Default values of the presentation objects.</summary>
    public static class DefaultValues
    {
        public static class MenuItemPO
        {
            /// <summary>No icon: the row shows none.</summary>
            public const string NoIconAssetFilePath = "";
        }

        public static class MenuSectionPO
        {
            /// <summary>A section's title: the text of its type's name.</summary>
            public static string GetMenuSectionTitle(MenuSectionType sectionType) => Translate.String(sectionType.ToString());
        }
    }
}
