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
        private Dictionary<int, string> statefulTextColor;
        private Dictionary<int, int> statefulFontSize;
        private Dictionary<int, string> statefulFont;
        private int smallScreenFontSize;
        private HorizontalTextAlignment horizontalTextAlignment;
        private bool isSuperscript;

        public string TextColor { set => textColor = value; }
        public int FontSize { set => fontSize = value; }
        public string Font { set => font = value; }
        public int MinFontSize { set => minFontSize = value; }
        public int FontGranularity { set => fontGranularity = value; }
        public int MaxNumberOfLines { set => maxNumberOfLines = value; }
        public Dictionary<int, string> StatefulTextColor { set => statefulTextColor = value; }
        public Dictionary<int, int> StatefulFontSize { set => statefulFontSize = value; }
        public Dictionary<int, string> StatefulFont { set => statefulFont = value; }
        public bool IsDynamicFontSizeEnabled { get; }
        public bool IsColorStateSupported { get; }
        public bool IsFontSizeStateSupported { get; }
        public bool IsFontStateSupported { get; }
        public bool ShouldAdjustFontSizeForSmallScreens { get; }
        public int SmallScreenFontSize { set => smallScreenFontSize = value; }
        public HorizontalTextAlignment HorizontalTextAlignment { set => horizontalTextAlignment = value; }
        public bool IsSuperscript { set => isSuperscript = value; }
    }
}
