/*
 * Groups the color keys of a dialog: overlay, background, foreground, title, title separator and
 * subtitle, each set through a write-only property. DialogScheme takes one of these through its
 * DialogColorScheme property.
 */
namespace FenvaRex.Mobile.Core.Schemes.Dialogs
{
    public class DialogColorScheme
    {
        private string overlayColorKey;
        private string backgroundColorKey;
        private string foregroundColorKey;
        private string titleColorKey;
        private string titleSeparatorColorKey;
        private string subtitleColorKey;

        public string OverlayColorKey { set { } }

        public string BackgroundColorKey { set { } }

        public string ForegroundColorKey { set { } }

        public string TitleColorKey { set { } }

        public string TitleSeparatorColorKey { set { } }

        public string SubtitleColorKey { set { } }
    }
}
