/*
 * Builds a new LabelScheme from a styled text's properties on each call, always with the Roboto
 * Regular font.
 */
using FenvaRex.Mobile.Core.Enums.FormattedText;
using FenvaRex.Mobile.Core.Schemes.Fonts;
using FenvaRex.Mobile.Core.Schemes.Labels;

namespace FenvaRex.Mobile.Core.Models.FormattedText
{
    public abstract partial class StyledTextBase<TState>
    {
        /// <summary>
        /// Renaming a LabelStyle member so that it gains or loses this suffix flips its superscript
        /// flag.
        /// </summary>
        private const string SuperscriptStyleSuffix = "Superscript";

        /// <summary>
        /// The font size falls back to FontSize.DefaultSize when the property is null.
        /// IsSuperscript is set by a TextType of PriceSuperscript or by the suffix.
        /// </summary>
        private LabelScheme GetLabelScheme()
        {
            return new LabelScheme
            {
                Font = Roboto.Regular,
                FontSize = GetStyledProperty<int?>(StyledProperty.FontSize) ?? FontSize.DefaultSize,
                TextColor = GetStyledProperty<string>(StyledProperty.ForegroundColor),
                IsSuperscript = GetStyledProperty<TextType?>(StyledProperty.TextType) == TextType.PriceSuperscript
                                || Style.ToString().EndsWith(SuperscriptStyleSuffix)
            };
        }
    }
}
