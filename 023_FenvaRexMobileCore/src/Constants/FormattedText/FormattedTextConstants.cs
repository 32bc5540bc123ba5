/*
 * Font used for max-priority formatted text, aliased to Roboto.Black at compile time.
 */
using FenvaRex.Mobile.Core.Schemes.Fonts;

namespace FenvaRex.Mobile.Core.Constants.FormattedText
{
    public static class FormattedTextConstants
    {
        public const string MaxPriorityFont = Roboto.Black;
    }
}
