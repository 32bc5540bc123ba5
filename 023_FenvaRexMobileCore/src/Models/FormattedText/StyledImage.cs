using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.Schemes.Common;
using FenvaRex.Mobile.Core.Schemes.Fonts;

namespace FenvaRex.Mobile.Core.Models.FormattedText
{
    public class StyledImage<TState> : StyledTextBase<TState>, IStyledImage
    {
        public override void UpdateText(string newText) { }
    }
}
