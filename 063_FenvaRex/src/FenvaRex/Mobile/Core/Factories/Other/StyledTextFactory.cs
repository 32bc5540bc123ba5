/*
 * Static helpers that produce StringStyledText pieces. Create wraps the given text, style and
 * optional state.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Models.FormattedText;

namespace FenvaRex.Mobile.Core.Factories.Other
{
    public static class StyledTextFactory
    {
        /// <summary>
        /// Builds a new default-style single-space piece on every access instead of sharing one
        /// instance.
        /// </summary>
        public static StyledText<object> Space => new StringStyledText(" ", LabelStyle.Default);

        public static StyledText<object> Create(string text, LabelStyle style, object state = null)
        {
            return new StringStyledText(text, style, state);
        }
    }
}
