using FenvaRex.Mobile.Core.Resources.Themes;

namespace FenvaRex.Mobile.Core.Schemes.Banners;

/// <summary>The banners' colours: each takes the one neutral set, the neutral text colour on the background colour.</summary>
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
