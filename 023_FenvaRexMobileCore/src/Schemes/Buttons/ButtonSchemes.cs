/*
 * Declares the main set of shared button styles on the partial ButtonSchemes class. Each style is
 * a ButtonScheme built once in a private static readonly field from font and size constants and a
 * color scheme. The using static directive lets those color schemes be named without the
 * CustomColorSchemes prefix. A public property returns the same instance on every call, and the
 * returned schemes have public setters, so changing one affects every caller that uses it.
 * Properties declared as { get; } have no initializer here and, being get-only static
 * auto-properties, can be assigned only from a static constructor of ButtonSchemes.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Schemes.Common;
using static FenvaRex.Mobile.Core.Schemes.Buttons.CustomColorSchemes;

namespace FenvaRex.Mobile.Core.Schemes.Buttons;

using Constants = FenvaRex.Mobile.Core.Common.Constants;

public static partial class ButtonSchemes
{
    /// <summary>
    /// Two centered lines in a small font; Width, Height and Shadow are not set, so they stay at
    /// their defaults.
    /// </summary>
    private static readonly ButtonScheme _welcomeScreenDisclaimer = new ButtonScheme
    {
        Font = Constants.Font.Primary.Normal,
        FontSize = Core.Common.Constants.Layout.FontSizes.Small,
        ButtonColorScheme = TitleButtonColorScheme,
        Alignment = ButtonHorizontalTextAlignment.Center,
        MaxNumberOfLines = 2,
    };

    /// <summary>
    /// Full-size call to action: 200 by 50, bold medium font, square corners, no border, small
    /// shadow and one centered line. The secondary, tertiary and negative styles below repeat these
    /// values and differ only in ButtonColorScheme.
    /// </summary>
    private static readonly ButtonScheme _primaryCallToAction = new ButtonScheme
    {
        Font = Constants.Font.Primary.Bold,
        FontSize = Core.Common.Constants.Layout.FontSizes.Medium,
        ButtonColorScheme = PrimaryCallToActionColorScheme,
        CornerRadius = 0,
        BorderWidth = 0,
        Width = 200,
        Height = 50,
        Shadow = Shadow.Small,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center,
    };

    /// <summary>
    /// Identical to the primary style apart from the secondary color scheme.
    /// </summary>
    private static readonly ButtonScheme _secondaryCallToAction = new ButtonScheme
    {
        Font = Constants.Font.Primary.Bold,
        FontSize = Core.Common.Constants.Layout.FontSizes.Medium,
        ButtonColorScheme = SecondaryCallToActionColorScheme,
        CornerRadius = 0,
        BorderWidth = 0,
        Width = 200,
        Height = 50,
        Shadow = Shadow.Small,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center,
    };

    /// <summary>
    /// Identical to the primary style apart from the tertiary color scheme.
    /// </summary>
    private static readonly ButtonScheme _tertiaryCallToAction = new ButtonScheme
    {
        Font = Constants.Font.Primary.Bold,
        FontSize = Core.Common.Constants.Layout.FontSizes.Medium,
        ButtonColorScheme = TertiaryCallToActionColorScheme,
        CornerRadius = 0,
        BorderWidth = 0,
        Width = 200,
        Height = 50,
        Shadow = Shadow.Small,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center,
    };

    /// <summary>
    /// Identical to the primary style apart from the negative color scheme.
    /// </summary>
    private static readonly ButtonScheme _negativeCallToAction = new ButtonScheme
    {
        Font = Constants.Font.Primary.Bold,
        FontSize = Core.Common.Constants.Layout.FontSizes.Medium,
        ButtonColorScheme = NegativeCallToActionColorScheme,
        CornerRadius = 0,
        BorderWidth = 0,
        Width = 200,
        Height = 50,
        Shadow = Shadow.Small,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center,
    };

    /// <summary>
    /// Smaller 120 by 40 variant with the light-shadow primary color scheme. It sets no Shadow,
    /// unlike the small secondary style below, which sets Shadow.Small.
    /// </summary>
    private static readonly ButtonScheme _smallPrimaryCallToAction = new ButtonScheme
    {
        Font = Constants.Font.Primary.Bold,
        FontSize = Core.Common.Constants.Layout.FontSizes.Medium,
        ButtonColorScheme = PrimaryCallToActionLightShadowColorScheme,
        CornerRadius = 0,
        BorderWidth = 0,
        Width = 120,
        Height = 40,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center,
    };

    private static readonly ButtonScheme _smallSecondaryCallToAction = new ButtonScheme
    {
        Font = Constants.Font.Primary.Bold,
        FontSize = Core.Common.Constants.Layout.FontSizes.Medium,
        ButtonColorScheme = SecondaryCallToActionColorScheme,
        CornerRadius = 0,
        BorderWidth = 0,
        Width = 120,
        Height = 40,
        Shadow = Shadow.Small,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center,
    };

    /// <summary>
    /// Mini buttons are 62 by 22 with a normal small font, corner radius 2 and a small shadow. The
    /// three mini styles differ only in color scheme.
    /// </summary>
    private static readonly ButtonScheme _miniPrimaryCallToAction = new ButtonScheme
    {
        Font = Constants.Font.Primary.Normal,
        FontSize = Core.Common.Constants.Layout.FontSizes.Small,
        ButtonColorScheme = PrimaryCallToActionLightShadowColorScheme,
        CornerRadius = 2,
        BorderWidth = 0,
        Width = 62,
        Height = 22,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center,
        Shadow = Shadow.Small,
    };

    private static readonly ButtonScheme _miniSecondaryCallToAction = new ButtonScheme
    {
        Font = Constants.Font.Primary.Normal,
        FontSize = Core.Common.Constants.Layout.FontSizes.Small,
        ButtonColorScheme = MiniSecondaryCallToActionColorScheme,
        CornerRadius = 2,
        BorderWidth = 0,
        Width = 62,
        Height = 22,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center,
        Shadow = Shadow.Small,
    };

    /// <summary>
    /// Mini style that uses the error secondary color scheme.
    /// </summary>
    private static readonly ButtonScheme _miniErrorSecondaryCallToAction = new ButtonScheme
    {
        Font = Constants.Font.Primary.Normal,
        FontSize = Core.Common.Constants.Layout.FontSizes.Small,
        ButtonColorScheme = MiniErrorSecondaryCallToActionColorScheme,
        CornerRadius = 2,
        BorderWidth = 0,
        Width = 62,
        Height = 22,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center,
        Shadow = Shadow.Small,
    };

    /// <summary>
    /// Matches the mini primary style except for its 100 by 25 size, and reuses the light-shadow
    /// primary color scheme.
    /// </summary>
    private static readonly ButtonScheme _primaryCallToActionOnMarketsList = new ButtonScheme
    {
        Font = Constants.Font.Primary.Normal,
        FontSize = Core.Common.Constants.Layout.FontSizes.Small,
        ButtonColorScheme = PrimaryCallToActionLightShadowColorScheme,
        CornerRadius = 2,
        BorderWidth = 0,
        Width = 100,
        Height = 25,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center,
        Shadow = Shadow.Small,
    };

    /// <summary>
    /// Text-link style: 100 by 44 with no shadow, corner radius or border, and one centered line.
    /// </summary>
    private static readonly ButtonScheme _privacyPolicyUrlTextButton = new ButtonScheme
    {
        Font = Constants.Font.Primary.Normal,
        FontSize = Core.Common.Constants.Layout.FontSizes.Small,
        ButtonColorScheme = PrimaryCallToActionTextColorScheme,
        CornerRadius = 0,
        BorderWidth = 0,
        Width = 100,
        Height = 44,
        Shadow = Shadow.None,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center
    };

    /// <summary>
    /// Welcome screen buttons are 200 by 50 with square corners and no Shadow set. This one and the
    /// login button below add MinFontSize 10 and FontGranularity 1 and keep text to one line.
    /// </summary>
    private static readonly ButtonScheme _welcomeScreenStartInvestingButton = new ButtonScheme
    {
        Width = 200,
        Height = 50,
        CornerRadius = 0,
        Font = Constants.Font.Primary.Normal,
        FontSize = Core.Common.Constants.Layout.FontSizes.Medium,
        MinFontSize = 10,
        FontGranularity = 1,
        ButtonColorScheme = TransparentBackgroundTransparentBorderInteractiveForegroundSecondaryCallToActionColorScheme,
        Alignment = ButtonHorizontalTextAlignment.Center,
        MaxNumberOfLines = 1,
    };

    private static readonly ButtonScheme _welcomeScreenLoginButton = new ButtonScheme
    {
        Width = 200,
        Height = 50,
        CornerRadius = 0,
        Font = Constants.Font.Primary.Normal,
        FontSize = Core.Common.Constants.Layout.FontSizes.Medium,
        MinFontSize = 10,
        FontGranularity = 1,
        ButtonColorScheme = TransparentBackgroundTransparentBorderInteractiveForegroundColorScheme2,
        Alignment = ButtonHorizontalTextAlignment.Center,
        MaxNumberOfLines = 1,
    };

    /// <summary>
    /// Register sets no MinFontSize, FontGranularity or MaxNumberOfLines, so all three stay 0,
    /// unlike the two welcome buttons above.
    /// </summary>
    private static readonly ButtonScheme _welcomeScreenRegisterButton = new ButtonScheme
    {
        Width = 200,
        Height = 50,
        CornerRadius = 0,
        Font = Constants.Font.Primary.Normal,
        FontSize = Core.Common.Constants.Layout.FontSizes.Medium,
        ButtonColorScheme = TransparentBackgroundTransparentBorderInteractiveForegroundPrimaryCallToActionColorScheme,
        Alignment = ButtonHorizontalTextAlignment.Center,
    };

    /// <summary>
    /// Bold extra-small text in a 200 by 32 box with no shadow and one centered line.
    /// </summary>
    private static readonly ButtonScheme _legalDisclaimer = new ButtonScheme
    {
        Font = Constants.Font.Primary.Bold,
        FontSize = Core.Common.Constants.Layout.FontSizes.ExtraSmall,
        ButtonColorScheme = LegalDisclaimer,
        CornerRadius = 0,
        BorderWidth = 0,
        Width = 200,
        Height = 32,
        Shadow = Shadow.None,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center,
    };

    /// <summary>
    /// Square 72 by 72 button with corner radius 20 and border width 1. A 24 by 24 icon sits above
    /// the title, with IconToTitleMargin and IconMargin both 8.
    /// </summary>
    private static readonly ButtonScheme _imageAboveText = new ButtonScheme
    {
        Font = Constants.Font.Primary.Normal,
        FontSize = Core.Common.Constants.Layout.FontSizes.Small,
        ButtonColorScheme = ImageAboveTextColorScheme,
        CornerRadius = 20,
        BorderWidth = 1,
        Width = 72,
        Height = 72,
        IconWidth = 24,
        IconHeight = 24,
        IconPosition = IconPosition.Top,
        IconToTitleMargin = 8,
        IconMargin = 8,
        Shadow = Shadow.None,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center,
    };

    /// <summary>
    /// Puts a 22 by 22 icon left of the title with a gap of 6 and aligns the text to End. It sets
    /// no Width, Height, MaxNumberOfLines or Shadow, so those stay at their defaults.
    /// </summary>
    private static readonly ButtonScheme _imageNextToText = new ButtonScheme
    {
        Font = Constants.Font.Primary.Normal,
        FontSize = Core.Common.Constants.Layout.FontSizes.Small,
        ButtonColorScheme = ImageNextToTextColorScheme,
        CornerRadius = 2,
        BorderWidth = 0,
        IconWidth = 22,
        IconHeight = 22,
        IconPosition = IconPosition.Left,
        IconToTitleMargin = 6,
        IconMargin = 8,
        Alignment = ButtonHorizontalTextAlignment.End,
    };

    /// <summary>
    /// 44 by 44 button whose 44 by 44 left icon matches the full button size, with border width 1
    /// and corner radius 2.
    /// </summary>
    private static readonly ButtonScheme _smallTextButton = new ButtonScheme
    {
        Font = Constants.Font.Primary.Bold,
        FontSize = Core.Common.Constants.Layout.FontSizes.Small,
        ButtonColorScheme = SmallTextActionColorScheme,
        CornerRadius = 2,
        BorderWidth = 1,
        IconWidth = 44,
        IconHeight = 44,
        IconPosition = IconPosition.Left,
        Width = 44,
        Height = 44,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center,
    };

    /// <summary>
    /// Bold medium text, 44 high; Width is not set and stays 0. HasUnderline is set to false, which
    /// is already its default.
    /// </summary>
    private static readonly ButtonScheme _plainTextButton = new ButtonScheme
    {
        Font = Constants.Font.Primary.Bold,
        FontSize = Core.Common.Constants.Layout.FontSizes.Medium,
        ButtonColorScheme = CustomColorSchemes.PlainTextButtonColorScheme,
        CornerRadius = 0,
        BorderWidth = 0,
        Height = 44,
        MaxNumberOfLines = 1,
        Alignment = ButtonHorizontalTextAlignment.Center,
        Shadow = Shadow.None,
        HasUnderline = false
    };

    /// <summary>
    /// Get-only auto-properties with no initializer; each reads null until a static constructor of
    /// ButtonSchemes assigns it.
    /// </summary>
    public static ButtonScheme Buy { get; }
    public static ButtonScheme CircleButton { get; }
    public static ButtonScheme ExtendedFloatingActionButton { get; }
    public static ButtonScheme FloatingActionButton { get; }
    public static ButtonScheme FooterButtonWithImageOnTheRight { get; }
    /// <summary>
    /// Expression-bodied properties return the cached field on each call, so all callers share one
    /// ButtonScheme per style.
    /// </summary>
    public static ButtonScheme ImageAboveTextButton => _imageAboveText;
    public static ButtonScheme ImageButton { get; }
    public static ButtonScheme OptionImageButton { get; }
    public static ButtonScheme ImageNextToTextButton => _imageNextToText;
    public static ButtonScheme LoginAndTipsButton { get; }
    public static ButtonScheme MarketsCircleButton { get; }
    public static ButtonScheme MiniPrimaryCallToAction => _miniPrimaryCallToAction;
    public static ButtonScheme MiniSecondaryCallToAction => _miniSecondaryCallToAction;
    public static ButtonScheme MiniErrorSecondaryCallToAction => _miniErrorSecondaryCallToAction;
    public static ButtonScheme NegativeCallToAction => _negativeCallToAction;
    public static ButtonScheme OrderCallToAction { get; }
    public static ButtonScheme PrimaryCallToAction => _primaryCallToAction;
    public static ButtonScheme ReadDisclosure { get; }
    public static ButtonScheme SecondaryCallToAction => _secondaryCallToAction;
    public static ButtonScheme Sell { get; }
    public static ButtonScheme SmallBuy { get; }
    public static ButtonScheme SmallPrimaryCallToAction => _smallPrimaryCallToAction;
    public static ButtonScheme SmallSecondaryCallToAction => _smallSecondaryCallToAction;
    public static ButtonScheme SmallSell { get; }
    public static ButtonScheme SmallTextButton => _smallTextButton;
    public static ButtonScheme Snackbar { get; }
    public static ButtonScheme Support { get; }
    public static ButtonScheme TertiaryCallToAction => _tertiaryCallToAction;
    public static ButtonScheme TextButton { get; }
    public static ButtonScheme PlainTextButton => _plainTextButton;
    public static ButtonScheme WelcomeScreenDisclaimer => _welcomeScreenDisclaimer;

    /// <summary>
    /// Nested group whose AddAccount is get-only with no initializer, so only a static constructor
    /// of AccountList can assign it.
    /// </summary>
    public static class AccountList
    {
        public static ButtonScheme AddAccount { get; }
    }
}
