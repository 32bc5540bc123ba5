using FenvaRex.Mobile.Core.Schemes.Fonts;

namespace FenvaRex.Mobile.Core.Constants.FormattedText
{
    public static class FormattedTextConstants
    {
        /// <summary>
        /// Font that never becomes the common font of a formatted text.
        /// </summary>
        public const string MaxPriorityFont = Roboto.Black;
    }
}
