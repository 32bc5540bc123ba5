/*
 * Collects the layout and style settings of a dialog: primary and secondary button styles, corner
 * radius, width, and horizontal and bottom margins. It also holds separate top margins for dialogs
 * with and without a title, the title line limit, the separator margins, the content-to-buttons
 * spacing, and the checkbox margin and label style. It sets the font and size for body, title and
 * subtitle text, a flag for showing the secondary button, and the colors through a
 * DialogColorScheme. Every member is a write-only property.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;

namespace FenvaRex.Mobile.Core.Schemes.Dialogs
{
    public class DialogScheme
    {
        private ButtonStyle primaryButtonStyle;
        private ButtonStyle secondaryButtonStyle;
        private int cornerRadius;
        private int width;
        private int horizontalMargin;
        private int bottomMargin;
        /// <summary>
        /// Two top margins, one for a dialog without a title and one for a dialog with one.
        /// </summary>
        private int topMarginWithoutTitle;
        private int topMarginWithTitle;
        private int titleMaxLines;
        /// <summary>
        /// The separator has its own top and bottom margins, separate from the title margins above.
        /// </summary>
        private int titleSeparatorTopMargin;
        private int titleSeparatorBottomMargin;
        private int contentToButtonsSpacing;
        private int checkboxVerticalMargin;
        private string font;
        private int fontSize;
        private string titleFont;
        private int titleFontSize;
        private string subtitleFont;
        private int subtitleFontSize;
        /// <summary>
        /// When this flag is off, only the primary button style applies.
        /// </summary>
        private bool showSecondaryButton;
        private LabelStyle checkboxLabelStyle;
        private DialogColorScheme dialogColorScheme;

        public ButtonStyle PrimaryButtonStyle { set { } }

        public ButtonStyle SecondaryButtonStyle { set { } }

        public int CornerRadius { set { } }

        public int Width { set { } }

        public int HorizontalMargin { set { } }

        public int BottomMargin { set { } }

        public int TopMarginWithoutTitle { set { } }

        public int TopMarginWithTitle { set { } }

        public int TitleMaxLines { set { } }

        public int TitleSeparatorTopMargin { set { } }

        public int TitleSeparatorBottomMargin { set { } }

        public int ContentToButtonsSpacing { set { } }

        public int CheckboxVerticalMargin { set { } }

        public string Font { set { } }

        public int FontSize { set { } }

        public string TitleFont { set { } }

        public int TitleFontSize { set { } }

        public string SubtitleFont { set { } }

        public int SubtitleFontSize { set { } }

        public bool ShowSecondaryButton { set { } }

        public LabelStyle CheckboxLabelStyle { set { } }

        public DialogColorScheme DialogColorScheme { set { } }
    }
}
