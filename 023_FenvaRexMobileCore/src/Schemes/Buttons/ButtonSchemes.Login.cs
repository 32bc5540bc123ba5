/*
 * Adds a PromoScreen group to the partial ButtonSchemes class, holding two button styles that are
 * each built once in a static readonly field.
 */
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Enums.UILibrary;

namespace FenvaRex.Mobile.Core.Schemes.Buttons;

using Constants = FenvaRex.Mobile.Core.Common.Constants;

public static partial class ButtonSchemes
{
    public static class PromoScreen
    {
        /// <summary>
        /// 200 by 50, corner radius 2, bold medium font and a small shadow; MaxNumberOfLines and
        /// Alignment are not set and stay at their defaults.
        /// </summary>
        private static readonly ButtonScheme _login = new ButtonScheme
        {
            Width = 200,
            Height = 50,
            CornerRadius = 2,
            Font = Constants.Font.Primary.Bold,
            FontSize = Core.Common.Constants.Layout.FontSizes.Medium,
            ButtonColorScheme = CustomColorSchemes.PromoScreenColorScheme,
            Shadow = Common.Shadow.Small,
        };

        /// <summary>
        /// Text-style button: 120 by 48 with no corner radius, border or shadow, and one centered
        /// line.
        /// </summary>
        private static readonly ButtonScheme _readMore = new ButtonScheme
        {
            Font = Constants.Font.Primary.Normal,
            FontSize = Core.Common.Constants.Layout.FontSizes.Medium,
            ButtonColorScheme = CustomColorSchemes.CallToActionTextColorScheme,
            CornerRadius = 0,
            BorderWidth = 0,
            Width = 120,
            Height = 48,
            Alignment = ButtonHorizontalTextAlignment.Center,
            Shadow = Common.Shadow.None,
            MaxNumberOfLines = 1,
        };

        /// <summary>
        /// StartInvesting hands out the _login scheme; both properties return the same shared
        /// instance on every call.
        /// </summary>
        public static ButtonScheme StartInvesting => _login;
        public static ButtonScheme ReadMore => _readMore;
    }
}
