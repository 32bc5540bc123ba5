/*
 * Supplies chart theme names for the BlueRed up/down scheme. When the input scheme is BlueRed, the
 * base class picks "lightblue" or "darkblue" by main theme; otherwise it defers to the next
 * provider.
 */
using System.Collections.Generic;

using FenvaRex.Mobile.Core.Enums.Theme;

namespace SOLRIRO.Charts.Application.Services.Themes
{
    public class BlueRedThemeNameProvider : ThemeNameProviderBase
    {
        private const string BlueRedLightTheme = "lightblue";
        private const string BlueRedDarkTheme = "darkblue";

        public BlueRedThemeNameProvider(Theme mainTheme, UpDownTheme inputUpDownTheme)
            : base(mainTheme, inputUpDownTheme)
        {
        }

        protected override IReadOnlyList<UpDownTheme> SupportedUpDownThemes => new UpDownTheme[]
        {
            UpDownTheme.BlueRed
        };

        /// <summary>
        /// Unknown maps to the dark name, so an unset main theme still resolves to a name instead
        /// of throwing KeyNotFoundException.
        /// </summary>
        protected override IReadOnlyDictionary<Theme, string> RespectiveThemeNames => new Dictionary<Theme, string>
        {
            { Theme.Dark, BlueRedDarkTheme },
            { Theme.Light, BlueRedLightTheme },
            { Theme.Unknown, BlueRedDarkTheme}
        };
    }
}
