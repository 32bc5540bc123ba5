/*
 * Describes web view text styling with a readable and writable size and two color strings, and
 * supplies one preset instance.
 */
using FenvaRex.Mobile.Core.Resources.Themes;

namespace FenvaRex.Mobile.Core.Schemes.WebViews
{
    public class WebViewScheme
    {
        #region Instance Members

        private int _textSize;
        private string _textColor;
        private string _backgroundColor;

        #endregion

        #region Properties

        public int TextSize { get => _textSize; set => _textSize = value; }
        public string TextColor { get => _textColor; set => _textColor = value; }
        public string BackgroundColor { get => _backgroundColor; set => _backgroundColor = value; }

        #endregion
    }

    public static class WebViewSchemes
    {
        #region Static Members

        /// <summary>
        /// TextColor comes from the ThemeColors constant while BackgroundColor is a literal color
        /// name; this preset is built once and shared by every reader.
        /// </summary>
        public static readonly WebViewScheme ZeroHashFullDisclosure = new WebViewScheme
        {
            TextSize = 13,
            TextColor = ThemeColors.ZeroHashFullDisclosureColor,
            BackgroundColor = "Grey8Color"
        };

        #endregion
    }
}
