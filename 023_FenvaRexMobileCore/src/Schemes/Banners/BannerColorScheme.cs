/*
 * Holds the foreground and background color keys of a banner, both set through setter-only
 * properties that have no getters.
 */
namespace FenvaRex.Mobile.Core.Schemes.Banners;

public class BannerColorScheme
{
    string _foregroundColorKey;
    string _backgroundColorKey;

    public string ForegroundColorKey
    {
        set
        {
            _foregroundColorKey = value;
        }
    }
    public string BackgroundColorKey
    {
        set
        {
            _backgroundColorKey = value;
        }
    }
    public BannerColorScheme() { }
}
