/*
 * Holds a styled run of text on top of StyledTextBase and returns it as Content; a null text from
 * the constructor or from UpdateText becomes an empty string, so Text is never null.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;

namespace FenvaRex.Mobile.Core.Models.FormattedText
{
    public class StyledText<TState> : StyledTextBase<TState>, IStyledText
    {
        public StyledText(string text, LabelStyle style, TState state = default)
            : base(style, state)
        {
            Text = text ?? string.Empty;
        }

        public string Text { get; private set; }

        /// <summary>
        /// True for empty text and also for text of only spaces, such as " ", where HasContent is
        /// still true.
        /// </summary>
        public bool IsWhiteSpace => string.IsNullOrWhiteSpace(Text);

        public override bool HasContent => !string.IsNullOrEmpty(Text);

        public override bool IsContentVisible => HasContent;

        public override string Content => Text;

        public override void UpdateText(string newText) { Text = newText ?? string.Empty; }
    }
}
