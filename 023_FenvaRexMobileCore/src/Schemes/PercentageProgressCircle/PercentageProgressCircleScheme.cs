/*
 * Describes a circular percentage indicator: background and foreground colours, stroke width,
 * size, per-state colour overrides keyed by int, and the LabelStyle used for the percentage text.
 * Those values go in through write-only setters, and only the two get-only state flags can be
 * read.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;

namespace FenvaRex.Mobile.Core.Schemes.PercentageProgressCircle
{
    public class PercentageProgressCircleScheme
    {
        private string circleBackgroundColor;
        private string circleForegroundColor;
        private int strokeWidth;
        private int height;
        private int width;
        private Dictionary<int, string> statefulCircleForegroundColor;
        private Dictionary<int, string> statefulCircleBackgroundColor;
        /// <summary>
        /// The percentage text is chosen by a LabelStyle value rather than by holding a LabelScheme
        /// of its own.
        /// </summary>
        private LabelStyle percentageLabelStyle;

        public string CircleBackgroundColor { set => circleBackgroundColor = value; }
        public string CircleForegroundColor { set => circleForegroundColor = value; }
        public int StrokeWidth { set => strokeWidth = value; }
        public int Height { set => height = value; }
        public int Width { set => width = value; }

        public Dictionary<int, string> StatefulCircleForegroundColor { set => statefulCircleForegroundColor = value; }
        public Dictionary<int, string> StatefulCircleBackgroundColor { set => statefulCircleBackgroundColor = value; }

        public bool IsForegroundColorStateSupported { get; }
        public bool IsBackgroundColorStateSupported { get; }

        public LabelStyle PercentageLabelStyle { set => percentageLabelStyle = value; }
    }
}
