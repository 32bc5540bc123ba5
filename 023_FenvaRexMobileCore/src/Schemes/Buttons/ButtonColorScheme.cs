/*
 * Holds the color keys a button is drawn with: foreground, background, border, shadow, icon, and
 * the start and finish of a gradient background. Every property is write-only and stores into its
 * matching field. ForegroundColor, BackgroundColor and BorderColor write the same fields as their
 * ColorKey counterparts, so when both of a pair are set, the last assignment wins.
 */
namespace FenvaRex.Mobile.Core.Schemes.Buttons
{
    public class ButtonColorScheme
    {
        private string foregroundColorKey;
        private string backgroundColorKey;
        private string borderColorKey;
        private string shadowColorKey;
        private string iconColorKey;
        private string gradientBackgroundStartColorKey;
        private string gradientBackgroundFinishColorKey;

        public string ForegroundColorKey { set => foregroundColorKey = value; }

        public string BackgroundColorKey { set => backgroundColorKey = value; }

        public string BorderColorKey { set => borderColorKey = value; }

        public string ShadowColorKey { set => shadowColorKey = value; }

        public string IconColorKey { set => iconColorKey = value; }

        public string GradientBackgroundStartColorKey { set => gradientBackgroundStartColorKey = value; }

        public string ForegroundColor { set => foregroundColorKey = value; }

        public string BackgroundColor { set => backgroundColorKey = value; }

        public string BorderColor { set => borderColorKey = value; }

        public string GradientBackgroundFinishColorKey { set => gradientBackgroundFinishColorKey = value; }
    }
}
