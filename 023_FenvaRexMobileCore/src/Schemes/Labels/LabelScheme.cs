/*
 * Holds the text settings for a label: colour, font and size, line and shrink limits, alignment
 * and superscript. Most values have read-write properties backed by private fields. The Stateful
 * dictionaries give per-state overrides keyed by int. The Is...Supported flags,
 * IsDynamicFontSizeEnabled and ShouldAdjustFontSizeForSmallScreens are get-only, with no setter
 * here.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.UILibrary;

namespace FenvaRex.Mobile.Core.Schemes.Labels
{
    public class LabelScheme
    {
        private string textColor;
        private int fontSize;
        private string font;
        private int minFontSize;
        private int fontGranularity;
        private int maxNumberOfLines;
        /// <summary>
        /// The three Stateful maps are stored by reference, so edits made through a dictionary the
        /// caller still holds also show here.
        /// </summary>
        private Dictionary<int, string> statefulTextColor;
        private Dictionary<int, int> statefulFontSize;
        private Dictionary<int, string> statefulFont;
        private int smallScreenFontSize;
        private HorizontalTextAlignment horizontalTextAlignment;
        private bool isSuperscript;

        public string TextColor { get => textColor; set => textColor = value; }
        public int FontSize { get => fontSize; set => fontSize = value; }
        public string Font { get => font; set => font = value; }
        public int MinFontSize { get => minFontSize; set => minFontSize = value; }
        public int FontGranularity { get => fontGranularity; set => fontGranularity = value; }
        public int MaxNumberOfLines { get => maxNumberOfLines; set => maxNumberOfLines = value; }
        public Dictionary<int, string> StatefulTextColor { get => statefulTextColor; set => statefulTextColor = value; }
        public Dictionary<int, int> StatefulFontSize { get => statefulFontSize; set => statefulFontSize = value; }
        public Dictionary<int, string> StatefulFont { get => statefulFont; set => statefulFont = value; }
        public bool IsDynamicFontSizeEnabled { get; }
        public bool IsColorStateSupported { get; }
        public bool IsFontSizeStateSupported { get; }
        public bool IsFontStateSupported { get; }
        public bool ShouldAdjustFontSizeForSmallScreens { get; }
        public int SmallScreenFontSize { get => smallScreenFontSize; set => smallScreenFontSize = value; }
        public HorizontalTextAlignment HorizontalTextAlignment { get => horizontalTextAlignment; set => horizontalTextAlignment = value; }
        public bool IsSuperscript { get => isSuperscript; set => isSuperscript = value; }
        /// <summary>
        /// Superscript reads the same field as IsSuperscript and gives a read-only view of it, so
        /// setting IsSuperscript changes both.
        /// </summary>
        public bool Superscript => isSuperscript;
    }
}
