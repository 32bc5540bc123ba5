namespace FenvaRex.Mobile.Core.Schemes.Banners.Shared;

/// <summary>The banners' icon names; a name's text is the name itself.</summary>
public static class Images
{
    public static class CommonIcons
    {
        public static class TradeBanners
        {
            public const string Alert = nameof(Alert);

            public const string Error = nameof(Error);
        }
    }
}
