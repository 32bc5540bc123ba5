/*
 * Gathers fixed heights for controls, icons and layout parts as integer constants. Several
 * controls share a value, such as 48 for the default, snackbar and floating action buttons and for
 * the checkbox touch area. Because these are const, callers compile the values in, so a change
 * takes effect only in code rebuilt against this class.
 */
using System;

namespace FenvaRex.Mobile.Core.Schemes.Common
{
    public static class Height
    {
        /// <summary>
        /// Int32.MinValue marks a height that was not set; no real height can equal it, so compare
        /// against it rather than using it as a size.
        /// </summary>
        public const int Unspecified = Int32.MinValue;

        public const int Separator = 1;

        public const int IconHeight = 24;

        public const int SmallIconHeight = 12;

        public const int CheckboxIconHeight = 24;

        public const int TertiaryButtonHeight = 25;

        public const int SmallTextButtonHeight = 25;
        
        public const int MiniButtonHeight = 25;

        public const int SmallButtonHeight = 32;

        public const int TextButtonHeight = 32;

        public const int PlainTextButtonHeight = 44;

        public const int DefaultButtonHeight = 48;

        public const int SnackbarButtonHeight = 48;

        public const int FloatingActionButtonHeight = 48;

        /// <summary>
        /// Matches Width.CheckboxTouchableAreaWidth, giving a 48 by 48 touch area around the
        /// checkbox icon, which is 24 high.
        /// </summary>
        public const int CheckboxTouchableAreaHeight = 48;

        public const int StandardSegmentedControlHeight = 32;

        public const int SlimSegmentedControlHeight = 25;

        public const int SwitchSliderHeight = 14;

        public const int SwitchThumbHeight = 20;

        public const int MarketDirectionSegmentedControlHeight = 48;

        public const int MarketDirectionV2SegmentedControlHeight = 48;

        public const int KnockoutMarketDirectionSegmentedControlHeight = 36;

        public const int MarketStatusCellIconHeight = 12;

        public const int MiniTradeMarketDirectionSegmentedControlHeight = 35;

        public const int AccordionHeight = 50;

        public const int SupportButtonHeight = 72;

        public const int RadioButtonIconHeight = 24;

        public const int OptionImageButtonHeight = 36;

        public const int SmartSignalPercentageProgressCircleHeight = 38;

        public const int SmartSignalProgressBarHeight = 3;

        public const int CryptoDisclaimerImageViewHeight = 16;

        public const int AccountListHeaderHeight = 62;

        /// <summary>
        /// Equal to Width.AccountSwitcherIcon, so this icon is square at 21.
        /// </summary>
        public const int AccountSwitcherIcon  = 21;
    }
}
