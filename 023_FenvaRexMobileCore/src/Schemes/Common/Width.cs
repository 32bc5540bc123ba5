/*
 * Gathers fixed widths for icons, controls and dialogs as integer constants, plus a nested
 * fraction for relative sizing. Several widths pair with values in Height, such as 24 for icons
 * and 48 for the floating action button.
 */
using System;

namespace FenvaRex.Mobile.Core.Schemes.Common
{
    public static class Width
    {
        /// <summary>
        /// The same Int32.MinValue not-set marker as Height.Unspecified, never a real width.
        /// </summary>
        public const int Unspecified = Int32.MinValue;

        public const int IconWidth = 24;

        public const int SmallIconWidth = 12;

        public const int CheckboxIconWidth = 24;

        public const int FloatingActionButtonWidth = 48;

        public const int CheckboxTouchableAreaWidth = 48;

        public const int SwitchSliderWidth = 34;

        public const int SwitchThumbWidth = 20;

        public const int StandardSegmentedControlMinWidth = 80;

        public const int SlimSegmentedControlMinWidth = 40;

        public const int TextInputIconRightMargin = 21;

        public const int DialogWidth = 343;
        
        public const int MarketStatusCellIconWidth = 12;

        public const int SeparatorWidth = 1;

        public const int RadioButtonIconWidth = 24;

        public const int TabLayoutItemMinWidth = 42;

        public const int OptionImageButtonWidth = 56;
        
        public const int SmartSignalPercentageProgressCircleWidth = 38;
        
        public const int CryptoDisclaimerImageViewWidth = 81;

        public const int AccountSwitcherIcon = 21;

        public static class Relative
        {
            /// <summary>
            /// A float fraction of about 0.333, not a size; float division keeps it from becoming
            /// 0, as 1 / 3 would in integers.
            /// </summary>
            public const float OneThird = 1f / 3f;
        }
    }
}
