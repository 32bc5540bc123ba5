/*
 * Banner sizing constants. Most measures come in tablet-portrait, phone-portrait and
 * phone-landscape variants, the same three that FromDeviceOrientation takes.
 */
using FenvaRex.Mobile.Core.Schemes.Fonts;

namespace FenvaRex.Mobile.Core.Schemes.Banners.Shared
{
    public static class BannerConstants
    {
        /// <summary>
        /// The three variants of each measure are equal, so orientation does not change icon size,
        /// padding, icon margin or content margin.
        /// </summary>
        public const int iconWidthTabletPP = 24;
        public const int iconWidthPhonePP = 24;
        public const int iconWidthPhoneLs = 24;

        public const int iconHeightTabletPP = 24;
        public const int iconHeightPhonePP = 24;
        public const int iconHeightPhoneLs = 24;

        public const int iconPaddingTabletPP = 16;
        public const int iconPaddingPhonePP = 16;
        public const int iconPaddingPhoneLs = 16;

        public const int iconMarginTabletPP = 8;
        public const int iconMarginPhonePP = 8;
        public const int iconMarginPhoneLs = 8;

        public const int contentMarginTabletPP = 8;
        public const int contentMarginPhonePP = 8;
        public const int contentMarginPhoneLs = 8;

        /// <summary>
        /// The wide edge margin is twice the narrow one: 16 against 8.
        /// </summary>
        public const int iconEdgeMarginWide = 16;
        public const int iconEdgeMarginNarrow = 8;
        public const int defaultPadding = 8;
        public const int ctaLinkMargin = 16;
        public const int sideNoteMaxLines = 1;

        /// <summary>
        /// Message and side note both alias FontSize.BannerFontSize, so changing that constant
        /// resizes both.
        /// </summary>
        public static class FontSizes
        {
            public const int Message = FontSize.BannerFontSize;
            public const int SideNote = FontSize.BannerFontSize;
        }

        public static class MiniBanner
        {
            public const int iconWidth = 16;
            public const int iconHeight = 16;
            public const int titleMargin = 8;
            public const int iconVerticalMargin = 4;
            public const int sideNoteMargin = 8;
            public const int verticalMargin = 4;
            public const int minFontSize = 10;
            /// <summary>
            /// Aliases FontSize.DefaultGranularity, so this value follows that constant.
            /// </summary>
            public const int fontGranularity = FontSize.DefaultGranularity;
        }
    }
}
