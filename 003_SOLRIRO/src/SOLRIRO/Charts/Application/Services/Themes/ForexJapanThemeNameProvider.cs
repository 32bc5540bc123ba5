/*
 * Supplies the chart theme names for the RedBlue up/down scheme, choosing between
 * "forexjapanlight" and "forexjapandark" by main theme. Other schemes go to the next provider.
 */
using System.Collections.Generic;

using FenvaRex.Mobile.Core.Enums.Theme;

namespace SOLRIRO.Charts.Application.Services.Themes
{
    public class ForexJapanThemeNameProvider : ThemeNameProviderBase
    {
        private const string ForexJapanLightTheme = "forexjapanlight";
        private const string ForexJapanDarkTheme = "forexjapandark";

        public ForexJapanThemeNameProvider(Theme mainTheme, UpDownTheme inputUpDownTheme)
            : base(mainTheme, inputUpDownTheme)
        {
        }

        protected override IReadOnlyList<UpDownTheme> SupportedUpDownThemes => new UpDownTheme[]
        {
            UpDownTheme.RedBlue
        };

        /// <summary>
        /// As in the sibling providers, Unknown maps to the dark variant, so only Dark, Light and
        /// Unknown are covered.
        /// </summary>
        protected override IReadOnlyDictionary<Theme, string> RespectiveThemeNames => new Dictionary<Theme, string>
        {
            { Theme.Dark, ForexJapanDarkTheme },
            { Theme.Light, ForexJapanLightTheme },
            { Theme.Unknown, ForexJapanDarkTheme}
        };
    }
}
