/*
 * StyledText with its state type fixed to object; the state defaults to null when it is omitted.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;

namespace FenvaRex.Mobile.Core.Models.FormattedText
{
    public class StringStyledText : StyledText<object>
    {
        public StringStyledText(string text, LabelStyle style, object state = null)
            : base(text, style, state)
        {
        }
    }
}
