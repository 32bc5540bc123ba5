/*
 * Colour constants written as "#" plus six hex digits. Every value is "#808080" except
 * TextLightBlue and TextPink, which are "#000000", and White, which is "#FFFFFF".
 */
namespace FenvaRex.Mobile.Core.Schemes.Common
{
    public static class Colors
    {
        /// <summary>
        /// These are const, so the strings are embedded into callers at compile time.
        /// </summary>
        public const string DefaultTint = "#808080";

        public const string InputWatermarkGray = "#808080";

        public const string InputWatermarkGrayDisabled = "#808080";

        public const string PollingTint = "#808080";

        public const string SliderCurrentModeBg = "#808080";

        public const string SliderCurrentModeBgOn = "#808080";

        public const string SliderCurrentModeFg = "#808080";

        public const string SnackbarAlert = "#808080";

        public const string SnackbarInfo = "#808080";

        public const string SnackbarInfoAlert = "#808080";

        public const string SnackbarOrderFill = "#808080";

        public const string SnackbarWarning = "#808080";

        public const string StreamingDarkBlue = "#808080";

        public const string StreamingTint = "#808080";

        public const string SwitchInactiveColor = "#808080";

        public const string TextGrey = "#808080";

        /// <summary>
        /// TextLightBlue and TextPink hold the same value, so they cannot be told apart by value.
        /// </summary>
        public const string TextLightBlue = "#000000";

        public const string TextPink = "#000000";

        public const string ToggleButtonBorder = "#808080";

        public const string ToggleButtonSelectedFill = "#808080";

        public const string ToggleButtonSelectedValue = "#808080";

        /// <summary>
        /// ToHexString emits lowercase digits ("#ffffff" against "#FFFFFF"), so comparing its
        /// output with these constants needs a case-insensitive comparison.
        /// </summary>
        public const string White = "#FFFFFF";
    }
}
