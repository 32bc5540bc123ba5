/*
 * Fallback menu item title constant whose value is the text "NoTitle".
 */
namespace FenvaRex.Mobile.Core.PresentationObjects.Common
{
    public static class DefaultStrings
    {
        public static class MenuItemPO
        {
            public const string NoTitle = nameof(NoTitle);
        }
    }
}
