/*
 * Holds a distance readout as styled text segments: either one placeholder segment, or the
 * distance, a space and a label. CreateWithDistanceLabel picks the starting shape from whether a
 * distance is known. UpdateDistance grows the one-segment form into three segments at most once,
 * then overwrites the distance in segment 0.
 */
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;

namespace FenvaRex.Mobile.Core.Models.FormattedText
{
    public class DistanceFormattedText : FormattedText
    {
        /// <summary>
        /// Segment 0 holds the distance in the three-segment form and the placeholder in the
        /// one-segment form, so the same index serves both.
        /// </summary>
        private const int FormattedDistanceIndex = 0;

        /// <summary>
        /// The segment count of a text created only from the waiting text.
        /// </summary>
        private const int EmptyDistanceFormattedTextLength = 1;

        /// <summary>
        /// Per-instance lock that guards the single growth from one segment to three.
        /// </summary>
        private readonly object _lockObject = new object();

        private DistanceFormattedText(params IStyledTextBase[] texts)
            : base(texts) {}

        private DistanceFormattedText(string text, LabelStyle style) 
            : base(text, style) {}

        public void UpdateDistance(string formattedDistance, string distanceLabel)
        {
            // The outer check skips the lock once the text has grown. The inner check stops a
            // second caller from appending again, which would leave five segments.
            if (StyledTexts.Count == EmptyDistanceFormattedTextLength)
            {
                lock (_lockObject)
                {
                    if (StyledTexts.Count == EmptyDistanceFormattedTextLength)
                    {
                        _styledTexts.Add(StyledTextFactory.Space);
                        // The label copies segment 0's style, so it matches the style given to
                        // CreateWithDistanceLabel.
                        _styledTexts.Add(StyledTextFactory.Create(distanceLabel, StyledTexts[FormattedDistanceIndex].Style));
                    }
                }
            }

            // In the grown case, this replaces the waiting text still held by segment 0 with the
            // real distance.
            StyledTexts[FormattedDistanceIndex].UpdateText(formattedDistance);
        }

        public static DistanceFormattedText CreateWithDistanceLabel(string waitingForDistance, string distanceLabel, string distance, LabelStyle labelStyle)
        {
            // A null or empty distance gives a single segment showing waitingForDistance, and
            // distanceLabel is not used.
            if (string.IsNullOrEmpty(distance))
                return new DistanceFormattedText(waitingForDistance, labelStyle);

            return new DistanceFormattedText(
                StyledTextFactory.Create(distance, labelStyle),
                StyledTextFactory.Space,
                StyledTextFactory.Create(distanceLabel, labelStyle));
        }
    }
}
