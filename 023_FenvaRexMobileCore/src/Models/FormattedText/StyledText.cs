using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;

namespace FenvaRex.Mobile.Core.Models.FormattedText
{
    public class StyledText<TState> : StyledTextBase<TState>, IStyledText
    {
        public string Text { get; private set; }

        public override void UpdateText(string newText) { }
    }
}
