/*
 * Turns strings and formatted decimal prices into FormattedText made of StringStyledText parts. A
 * price becomes one part for its main value. If the value is an IPriceFormattedDecimal with a
 * non-empty superscript, it gets a second part in a superscript label style, with each part tagged
 * with a TextType. GetFormattedPrice reuses the parts of an existing text when their count and
 * styles still match. In that case it updates their content and state in place instead of building
 * new parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.FormattedText;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;

namespace FenvaRex.Mobile.Core.Extensions
{
    public static class FormattedTextExtensions
    {
        private const string SuperscriptStyleSuffix = "Superscript";

        /// <summary>
        /// Finds a superscript variant by enum name: style X yields XSuperscript if that member
        /// exists. A style that already ends in Superscript is returned unchanged, and otherwise
        /// null comes back so callers can fall back to the original style.
        /// </summary>
        public static LabelStyle? FindSuperscriptStyleIfNeeded(this LabelStyle style)
        {
            var name = style.ToString();
            if (name.EndsWith(SuperscriptStyleSuffix))
            {
                return style;
            }

            return Enum.TryParse<LabelStyle>(name + SuperscriptStyleSuffix, out var superscriptStyle) ? superscriptStyle : (LabelStyle?)null;
        }

        public static FormattedText ToFormattedText(this string text, LabelStyle style, object state = null)
        {
            return new FormattedText(new StringStyledText(text, style, state));
        }

        public static List<IStyledTextBase> GetStyledTextsWithSuperscript(this IFormattedDecimal value, LabelStyle style,
            LabelStyle? superscriptStyle = null, object state = null)
        {
            // value may be null. The main part then gets null content, and the check below fails
            // because null is not an IPriceFormattedDecimal, so only one part is returned.
            var priceText = new StringStyledText(value?.FormattedValue, style, state);
            priceText.SetStyledProperty(StyledProperty.TextType, TextType.Price);
            var styledTexts = new List<IStyledTextBase> { priceText };

            if (value is IPriceFormattedDecimal price && !string.IsNullOrEmpty(price.FormattedSuperscriptValue))
            {
                // Uses the given superscriptStyle, or the main style if none was given;
                // CreateSuperscriptText then maps it to its Superscript variant where one exists.
                styledTexts.Add(price.CreateSuperscriptText(superscriptStyle ?? style, state));
            }

            return styledTexts;
        }

        public static IStyledTextBase CreateSuperscriptText(this IPriceFormattedDecimal price, LabelStyle style, object state = null)
        {
            var superscriptText = new StringStyledText(price.FormattedSuperscriptValue, style.FindSuperscriptStyleIfNeeded() ?? style, state);
            superscriptText.SetStyledProperty(StyledProperty.TextType, TextType.PriceSuperscript);
            return superscriptText;
        }

        public static FormattedText GetFormattedTextWithSuperscript(this IFormattedDecimal value, LabelStyle style = LabelStyle.Default,
            LabelStyle? superscriptStyle = null, object marketStatusSummary = null)
        {
            // marketStatusSummary is passed through as the state object of every part.
            return new FormattedText(value.GetStyledTextsWithSuperscript(style, superscriptStyle, marketStatusSummary).ToArray());
        }

        public static FormattedText GetFormattedPrice(this IFormattedDecimal value, int state, LabelStyle style,
            IReadOnlyList<IStyledTextBase> currentStyledTexts, string awaitingDataText)
        {
            // If there is no formatted value (null input or an empty string), the placeholder text
            // is shown in the main style, with the int state boxed as its state.
            if (string.IsNullOrEmpty(value?.FormattedValue))
            {
                return awaitingDataText.ToFormattedText(style, state);
            }

            var styledTexts = value.GetStyledTextsWithSuperscript(style, null, state);
            // New parts are built in three cases: there are no current parts, the part count
            // differs (for example a superscript appeared or disappeared), or any part's style
            // differs at the same position.
            if (currentStyledTexts == null || currentStyledTexts.Count != styledTexts.Count
                || currentStyledTexts.Where((text, index) => text.Style != styledTexts[index].Style).Any())
            {
                return new FormattedText(styledTexts.ToArray());
            }

            // Otherwise the existing part objects are kept and only their text and state change.
            // In StyledTextBase, UpdateState ignores a state that is not of the part's TState.
            for (var index = 0; index < styledTexts.Count; index++)
            {
                currentStyledTexts[index].UpdateText(styledTexts[index].Content);
                currentStyledTexts[index].UpdateState(state);
            }

            // Wrapping the reused parts in a new FormattedText recomputes its font summary values.
            return new FormattedText(currentStyledTexts.ToArray());
        }
    }
}
