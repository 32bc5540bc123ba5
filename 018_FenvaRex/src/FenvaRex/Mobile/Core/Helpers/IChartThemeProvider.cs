/*
 * Maps app themes to theme-name strings: the chart theme uses main and up/down themes, the web
 * theme only the main theme.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Enums.Theme;

namespace FenvaRex.Mobile.Core.Helpers
{
    public interface IChartThemeProvider
    {
        [MethodImpl(MethodImplOptions.NoInlining)] 
        string GetChartTheme(Theme mainTheme, UpDownTheme upDownTheme);
	
        [MethodImpl(MethodImplOptions.NoInlining)] 
        string GetWebTheme(Theme mainTheme);
    }
}
