/*
 * Style scheme for an accordion, holding fonts, sizes and color keys for title, subtitle,
 * background and divider, plus two heights. All properties are set-only, so values are written in
 * from outside and are held only in the private fields. The class carries the
 * DoNotPrefixStyleWithClassName and DoNotUseAsStylePrefix markers, and the two heights are tied to
 * layout entries through AndroidLayout.
 */
using FenvaRex.Mobile.Core.Attributes.SchemeAndStyleAttributes;
using FenvaRex.Mobile.Core.Enums.Attributes.AndroidLayout;

namespace FenvaRex.Mobile.Core.Schemes.Accordion
{
    [DoNotPrefixStyleWithClassName]
    [DoNotUseAsStylePrefix]
    public class AccordionScheme
    {
        private string _titleFont;
        private string _activeTitleColorKey;
        private string _inactiveTitleColorKey;
        /// <summary>
        /// Int fields stay 0 until set.
        /// </summary>
        private int _titleFontSize;
        private string _subtitleFont;
        private string _subtitleColorKey;
        private int _subtitleFontSize;
        private string _backgroundColorKey;
        private string _dividerColorKey;
        private int _height;
        private int _borderHeight;

        /// <summary>
        /// There is no getter, so values can be read back only from inside the class or by
        /// reflection.
        /// </summary>
        public string TitleFont
        {
            set => _titleFont =
                value;
        }

        /// <summary>
        /// The title has separate active and inactive color keys, while the subtitle has a single
        /// one.
        /// </summary>
        public string ActiveTitleColorKey
        {
            set => _activeTitleColorKey = value;
        }

        public string InactiveTitleColorKey
        {
            set => _inactiveTitleColorKey = value;
        }

        public int TitleFontSize
        {
            set => _titleFontSize =
                value;
        }

        public string SubtitleFont
        {
            set => _subtitleFont =
                value;
        }

        public string SubtitleColorKey
        {
            set => _subtitleColorKey = value;
        }

        public int SubtitleFontSize
        {
            set => _subtitleFontSize =
                value;
        }

        public string BackgroundColorKey
        {
            set => _backgroundColorKey = value;
        }

        public string DividerColorKey
        {
            set => _dividerColorKey = value;
        }

        /// <summary>
        /// nameof ties Height to that layout member, so renaming the member breaks the build
        /// instead of silently breaking the lookup.
        /// </summary>
        [AndroidLayout(nameof(FeatherTopBarColumnLayout.Settings_Feather_TopBar_Column_Minimised_Selector_Height))]
        public int Height
        {
            set => _height =
                value;
        }

        /// <summary>
        /// Same link for the border height, through its own layout member.
        /// </summary>
        [AndroidLayout(nameof(FeatherTopBarColumnLayout.Settings_Feather_TopBar_Column_Separator_Height))]
        public int BorderHeight
        {
            set => _borderHeight =
                value;
        }
    }
}
