/*
 * Supplies the plain "light" and "dark" chart theme names for the GreenRed up/down scheme. Any
 * other scheme is passed to the next provider in the chain.
 */
using System.Collections.Generic;

using FenvaRex.Mobile.Core.Enums.Theme;

namespace SOLRIRO.Charts.Application.Services.Themes
{
    public class DefaultThemeNameProvider : ThemeNameProviderBase
    {
        private const string LightTheme = "light";
        private const string DarkTheme = "dark";

        public DefaultThemeNameProvider(Theme mainTheme, UpDownTheme inputUpDownTheme)
            : base(mainTheme, inputUpDownTheme)
        {
        }

        protected override IReadOnlyList<UpDownTheme> SupportedUpDownThemes => new UpDownTheme[]
        {
            UpDownTheme.GreenRed
        };

        /// <summary>
        /// Unknown reuses the dark name, so a main theme that is not yet known still gets a usable
        /// name.
        /// </summary>
        protected override IReadOnlyDictionary<Theme, string> RespectiveThemeNames => new Dictionary<Theme, string>
        {
            { Theme.Dark, DarkTheme },
            { Theme.Light, LightTheme },
            { Theme.Unknown, DarkTheme}
        };
    }
}
