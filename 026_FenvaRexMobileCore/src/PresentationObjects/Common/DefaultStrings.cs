namespace FenvaRex.Mobile.Core.PresentationObjects.Common
{
    /// <summary>Localization keys of the presentation objects' default texts.</summary>
    public static class DefaultStrings
    {
        public static class MenuItemPO
        {
            public const string NoTitle = nameof(NoTitle);
        }
    }
}
