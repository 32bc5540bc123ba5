/*
 * Turns the app theme and the up/down color theme into the theme names used by the chart and by
 * web content.
 */
using FenvaRex.Mobile.Core.Enums.Theme;
using FenvaRex.Mobile.Core.Helpers;
using SOLRIRO.Charts.Application.Services.Themes;

namespace SOLRIRO.Charts.Application.Services;

public class ChartThemeProvider : IChartThemeProvider
{
    private const string DarkTheme = "dark";
    private const string LightTheme = "light";

    /// <summary>
    /// Builds a chain of theme-name providers and asks its head, the blue-red provider, for a name.
    /// That provider links to the forex-Japan provider, which links to the default provider. A
    /// null, empty or whitespace result falls back to dark.
    /// </summary>
    public string GetChartTheme(Theme mainTheme, UpDownTheme upDownTheme)
    {
        var defaultThemeNameProvider = new DefaultThemeNameProvider(mainTheme, upDownTheme);
        var forexJapanThemeNameProvider = new ForexJapanThemeNameProvider(mainTheme, upDownTheme);
        forexJapanThemeNameProvider.SetNextThemeNameProvider(defaultThemeNameProvider);
        var blueRedThemeNameProvider = new BlueRedThemeNameProvider(mainTheme, upDownTheme);
        blueRedThemeNameProvider.SetNextThemeNameProvider(forexJapanThemeNameProvider);
        var themeName = blueRedThemeNameProvider.ConstructThemeName();

        if (string.IsNullOrWhiteSpace(themeName))
        {
            themeName = DarkTheme;
        }

        return themeName;
    }

    /// <summary>
    /// Only Theme.Light maps to light; every other value, including undefined enum values, gives
    /// dark.
    /// </summary>
    public string GetWebTheme(Theme mainTheme)
    {
        var theme = mainTheme switch
        {
            Theme.Light => LightTheme,
            Theme.Dark => DarkTheme,
            _ => DarkTheme
        };

        return theme;
    }
}
