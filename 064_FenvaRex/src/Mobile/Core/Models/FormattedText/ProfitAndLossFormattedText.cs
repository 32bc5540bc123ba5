/*
 * Shows a profit-and-loss readout as a label, a space and a value, or as a single empty-text
 * segment when no value is formatted yet. On the first non-empty Money, UpdateProfitAndLoss turns
 * the single segment into the three-segment form and reuses segment 0 as the label. On every call
 * it rewrites the value's text and state together under the instance lock. Create chooses the
 * starting form.
 */
using FenvaRex.Domain.Models;
using FenvaRex.Mobile.Core.Enums.UILibrary.States;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.Portfolio.Contracts.Extensions.NumberExtensions;

namespace FenvaRex.Mobile.Core.Models.FormattedText
{
    public class ProfitAndLossFormattedText : FormattedText
    {
        private const int ProfitAndLossLabelIndex = 0;

        /// <summary>
        /// Index 2 skips the label at 0 and the space at 1, so it is valid only after the text has
        /// three segments.
        /// </summary>
        private const int ProfitAndLossValueIndex = 2;

        /// <summary>
        /// The segment count when Create was given an empty formatted value.
        /// </summary>
        private const int EmptyProfitAndLossFormattedTextLength = 1;

        private readonly object _lockObject = new object();

        private ProfitAndLossFormattedText(params IStyledTextBase[] texts)
            : base(texts) { }

        private ProfitAndLossFormattedText(string text, LabelStyle style) 
            : base(text, style) { }

        public void UpdateProfitAndLoss(Money profitAndLoss, string profitAndLossText = null)
        {
            // An empty Money leaves the text untouched, so a single empty-text segment stays as it
            // is.
            if (profitAndLoss.IsEmpty)
                return;

            // The value gets the currency symbol plus a sign for positive amounts. Its state comes
            // from the sign of the raw value, and that state later picks the value's style.
            var value = profitAndLoss.FormattedWithCurrencySymbol.AddSignForPositiveValue(profitAndLoss.Value);
            int state = (int)profitAndLoss.Value.GetProfitAndLossState();

            if (StyledTexts.Count == EmptyProfitAndLossFormattedTextLength)
            {
                lock (_lockObject)
                {
                    // Rechecked inside the lock so that two concurrent first updates add only one
                    // space and one value segment.
                    if (StyledTexts.Count == EmptyProfitAndLossFormattedTextLength)
                    {
                        // The structural change is bracketed by the base class's
                        // ClearCommonProperties and UpdateAllProperties calls.
                        ClearCommonProperties();
                        // The former empty-text segment becomes the label and keeps the labelStyle
                        // it was created with.
                        StyledTexts[ProfitAndLossLabelIndex].UpdateText(profitAndLossText);
                        _styledTexts.Add(StyledTextFactory.Space);
                        // The added value segment always uses LabelStyle.ProfitAndLoss, whatever
                        // valueStyle Create received.
                        _styledTexts.Add(StyledTextFactory.Create(value, LabelStyle.ProfitAndLoss, state));
                        UpdateAllProperties();
                    }
                }
            }

            // Text and state are written under the same lock, so another call of this method
            // cannot interleave between them.
            lock (_lockObject)
            {
                StyledTexts[ProfitAndLossValueIndex].UpdateText(value);
                StyledTexts[ProfitAndLossValueIndex].UpdateState(state);
            }
        }

        public static ProfitAndLossFormattedText Create(
            string formattedProfitAndLoss,
            LabelStyle labelStyle,
            LabelStyle valueStyle,
            ProfitAndLossState state,
            string profitAndLossText,
            string emptyText)
        {
            // No formatted value gives one segment with emptyText, and profitAndLossText is
            // dropped.
            if (formattedProfitAndLoss.IsNullOrEmpty())
                return new ProfitAndLossFormattedText(StyledTextFactory.Create(emptyText, labelStyle));

            return new ProfitAndLossFormattedText(
                StyledTextFactory.Create(profitAndLossText, labelStyle),
                StyledTextFactory.Space,
                StyledTextFactory.Create(formattedProfitAndLoss, valueStyle, (int)state));
        }
    }
}
