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

        public string ForegroundColorKey { set { } }

        public string BackgroundColorKey { set { } }

        public string BorderColorKey { set { } }

        public string ShadowColorKey { set { } }

        public string IconColorKey { set { } }

        public string GradientBackgroundStartColorKey { set { } }

        public string GradientBackgroundFinishColorKey { set { } }
    }
}
