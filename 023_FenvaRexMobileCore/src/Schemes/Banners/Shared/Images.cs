/*
 * Icon keys for trade banners; nameof makes each value equal to its member name, so Alert is
 * "Alert".
 */
namespace FenvaRex.Mobile.Core.Schemes.Banners.Shared
{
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
}
