/*
 * Describes a progress bar's look: background and foreground colours as strings, per-state colour
 * overrides keyed by int, and a height. The colours, state maps and height go in through
 * write-only properties, so they cannot be read back through this type's public members.
 */
using System.Collections.Generic;

namespace FenvaRex.Mobile.Core.Schemes.PercentageProgressBar
{
    public class ProgressBarScheme
    {
        private string barBackgroundColor;
        private string barForegroundColor;
        private Dictionary<int, string> statefulForegroundColor;
        private Dictionary<int, string> statefulBackgroundColor;
        private int height;

        public string BarBackgroundColor { set => barBackgroundColor = value; }
        public string BarForegroundColor { set => barForegroundColor = value; }

        public Dictionary<int, string> StatefulForegroundColor { set => statefulForegroundColor = value; }
        public Dictionary<int, string> StatefulBackgroundColor { set => statefulBackgroundColor = value; }

        public bool IsForegroundColorStateSupported { get; }
        public bool IsBackgroundColorStateSupported { get; }

        public int Height { set => height = value; }
    }
}
