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

        public int TextSize { set => _textSize = value; }
        public string TextColor { set => _textColor = value; }
        public string BackgroundColor { set => _backgroundColor = value; }

        #endregion
    }

    public static class WebViewSchemes
    {
        #region Static Members

        public static readonly WebViewScheme ZeroHashFullDisclosure = new WebViewScheme
        {
            TextSize = 13,
            TextColor = "Grey8Color",
            BackgroundColor = "Grey8Color"
        };

        #endregion
    }
}
