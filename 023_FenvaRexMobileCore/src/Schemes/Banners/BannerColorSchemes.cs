/*
 * Alert and Error banner colours. Each is a separate scheme built by Neutral, with the same
 * neutral text and background keys.
 */
using FenvaRex.Mobile.Core.Resources.Themes;

namespace FenvaRex.Mobile.Core.Schemes.Banners;

public static class BannerColorSchemes
{
    public static readonly BannerColorScheme Alert = Neutral();

    public static readonly BannerColorScheme Error = Neutral();

    private static BannerColorScheme Neutral() => new BannerColorScheme
    {
        ForegroundColorKey = ThemeColors.NeutralTextColor,
        BackgroundColorKey = ThemeColors.BackgroundColor
    };
}
