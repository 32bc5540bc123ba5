/*
 * Supplies the string keys that name themed colors, as public compile-time constants arranged
 * under section comments by screen or control. Nothing here holds state or runs logic: each
 * constant only pins a literal, and any lookup by string compares that literal, not the constant's
 * identifier. Values generally repeat the constant name with its first letter lowered, which keeps
 * new keys predictable. Being const, each value is copied at compile time into every assembly that
 * uses it, so changing a value means rebuilding those assemblies too. Section comments and
 * declaration order carry no meaning to the compiler.
 */
namespace FenvaRex.Mobile.Core.Resources.Themes
{
  /// <summary>
  /// Static, so it cannot be instantiated or derived from; code reaches the keys as
  /// ThemeColors.Name, and being const they can also appear in switch case labels and attribute
  /// arguments.
  /// </summary>
  public static class ThemeColors
  {
    // Most common

    public const string BackgroundColor = "backgroundColor";

    /// <summary>
    /// The text of an entered value has its own key, apart from the emphasis text keys, so it can
    /// be themed on its own.
    /// </summary>
    public const string InputValueTextColor = "inputValueTextColor";

    /// <summary>
    /// Distinct from ShellViewNavigationBarColor further down; the two strings name separate
    /// entries even though both concern a navigation bar.
    /// </summary>
    public const string NavigationBarColor = "navigationBarColor";

    public const string NeutralTextColor = "neutralTextColor";

    /// <summary>
    /// One of several error-related keys, alongside ErrorTextColor, ErrorUnderlineColor,
    /// ErrorForegroundColor, ErrorBackgroundColor and TransactionErrorBannerColor; each is a
    /// separate string, so changing one leaves the others untouched.
    /// </summary>
    public const string ErrorColor = "errorColor";

    public const string DashboardCardColor = "dashboardCardColor";

    /// <summary>
    /// The name describes a look, but the constant fixes only the key string; what color the key
    /// resolves to is decided wherever the key is looked up, not here.
    /// </summary>
    public const string BlackButtonsColor = "blackButtonsColor";

    /// <summary>
    /// Active and medium trade text are two keys, so a caller moving between them switches the key
    /// rather than a color.
    /// </summary>
    public const string TradeTextActiveColor = "tradeTextActiveColor";

    public const string TradeTextMediumColor = "tradeTextMediumColor";

    /// <summary>
    /// General inactive background for controls, separate from per-control inactive keys such as
    /// SwitchInactiveBackgroundColor and SegmentedBackgroundInactiveColor.
    /// </summary>
    public const string ControlInactiveBackgroundColor = "controlInactiveBackgroundColor";

    public const string SimpleTextLabelForegroundColor = "simpleTextLabelForegroundColor";

    public const string TradeConfirmationTitleForegroundColor = "tradeConfirmationTitleForegroundColor";

    public const string SeparatorColor = "separatorColor";

    /// <summary>
    /// Separator keys are split by area: this one, SeparatorColor, SwipeSeparatorColor and
    /// CfoSummarySeparatorColor are four distinct strings.
    /// </summary>
    public const string MarketsSeparatorColor = "marketsSeparatorColor";

    /// <summary>
    /// Six segmented keys in all, through SegmentedBorderInactiveColor, pairing active and inactive
    /// for text, background and border. The state word follows the part word here (TextActive),
    /// unlike CtaPrimaryPressedForegroundColor where it comes first, so names must be copied as
    /// written rather than assembled from parts.
    /// </summary>
    public const string SegmentedTextActiveColor = "segmentedTextActiveColor";

    public const string SegmentedTextInactiveColor = "segmentedTextInactiveColor";

    public const string SegmentedBackgroundActiveColor = "segmentedBackgroundActiveColor";

    public const string SegmentedBackgroundInactiveColor = "segmentedBackgroundInactiveColor";

    public const string SegmentedBorderActiveColor = "segmentedBorderActiveColor";

    public const string SegmentedBorderInactiveColor = "segmentedBorderInactiveColor";

    public const string DirectionMarketStatusColor = "directionMarketStatusColor";

    /// <summary>
    /// Value and title of the simulation bar are separate keys;
    /// TradeTicketSimulationBackgroundColor further down covers a background and sits in its own
    /// group.
    /// </summary>
    public const string SimulationBarValueColor = "simulationBarValueColor";

    public const string SimulationBarTitleColor = "simulationBarTitleColor";

    public const string TransactionErrorBannerColor = "transactionErrorBannerColor";

    /// <summary>
    /// Read-state news keys; NewsUnreadDateTextColor is declared much further down, yet together
    /// with NewsReadDateTextColor it forms the read/unread pair for dates.
    /// </summary>
    public const string NewsReadTextColor = "newsReadTextColor";

    public const string NewsReadDateTextColor = "newsReadDateTextColor";

    public const string QuoteColor = "quoteColor";

    // Text colors

    public const string PrimaryTextColor = "primaryTextColor";

    /// <summary>
    /// The Text colors section also holds PrimaryCellBackgroundColor and
    /// PrimaryCallToActionBackgroundColor, so a section header does not limit what kinds of keys
    /// follow it.
    /// </summary>
    public const string SecondaryTextColor = "secondaryTextColor";

    public const string PrimaryCellBackgroundColor = "primaryCellBackgroundColor";

    /// <summary>
    /// Not the same string as CtaPrimaryBackgroundColor in the CTA primary group; both keys exist
    /// side by side.
    /// </summary>
    public const string PrimaryCallToActionBackgroundColor = "primaryCallToActionBackgroundColor";

    /// <summary>
    /// Three emphasis levels, high, medium and low; the login and tips screens have their own three
    /// emphasis keys, so changing these strings does not reach them.
    /// </summary>
    public const string HighEmphasisTextColor = "highEmphasisTextColor";

    public const string MediumEmphasisTextColor = "mediumEmphasisTextColor";

    public const string LowEmphasisTextColor = "lowEmphasisTextColor";

    // CTA colors

    public const string SellDisabledPrimaryTextColor = "sellDisabledPrimaryTextColor";

    /// <summary>
    /// Sell and buy foreground, pressed and disabled-text keys live here, while the matching
    /// background, gradient and plain text keys for the same buttons are in UpDownColors.
    /// </summary>
    public const string SellPrimaryForegroundColor = "sellPrimaryForegroundColor";

    public const string SellPrimaryPressedForegroundColor = "sellPrimaryPressedForegroundColor";

    /// <summary>
    /// Word order differs from UpDownColors.BuyPrimaryDisabledForegroundColor (DisabledPrimary
    /// versus PrimaryDisabled), and the two are distinct strings naming separate entries; the sell
    /// keys differ the same way.
    /// </summary>
    public const string BuyDisabledPrimaryTextColor = "buyDisabledPrimaryTextColor";

    public const string BuyPrimaryForegroundColor = "buyPrimaryForegroundColor";

    public const string BuyPrimaryPressedForegroundColor = "buyPrimaryPressedForegroundColor";

    // CTA primary colors

    public const string CtaPrimaryForegroundColor = "ctaPrimaryForegroundColor";

    /// <summary>
    /// The primary CTA has both a solid background key and a gradient start/finish pair; buy and
    /// sell have the same trio in UpDownColors.
    /// </summary>
    public const string CtaPrimaryBackgroundColor = "ctaPrimaryBackgroundColor";

    public const string CtaPrimaryBackgroundGradientStartColor = "ctaPrimaryBackgroundGradientStartColor";

    public const string CtaPrimaryBackgroundGradientFinishColor = "ctaPrimaryBackgroundGradientFinishColor";

    /// <summary>
    /// From here the primary CTA adds pressed and disabled variants of foreground and background,
    /// giving eight keys in the group.
    /// </summary>
    public const string CtaPrimaryPressedForegroundColor = "ctaPrimaryPressedForegroundColor";

    public const string CtaPrimaryPressedBackgroundColor = "ctaPrimaryPressedBackgroundColor";

    public const string CtaPrimaryDisabledForegroundColor = "ctaPrimaryDisabledForegroundColor";

    public const string CtaPrimaryDisabledBackgroundColor = "ctaPrimaryDisabledBackgroundColor";

    // CTA2 colors

    public const string CtaSecondaryForegroundColor = "ctaSecondaryForegroundColor";

    /// <summary>
    /// Secondary and tertiary CTAs each have nine keys, adding a border color to foreground and
    /// background across normal, pressed and disabled states.
    /// </summary>
    public const string CtaSecondaryBackgroundColor = "ctaSecondaryBackgroundColor";

    public const string CtaSecondaryBorderColor = "ctaSecondaryBorderColor";

    public const string CtaSecondaryPressedForegroundColor = "ctaSecondaryPressedForegroundColor";

    public const string CtaSecondaryPressedBackgroundColor = "ctaSecondaryPressedBackgroundColor";

    public const string CtaSecondaryPressedBorderColor = "ctaSecondaryPressedBorderColor";

    public const string CtaSecondaryDisabledForegroundColor = "ctaSecondaryDisabledForegroundColor";

    public const string CtaSecondaryDisabledBackgroundColor = "ctaSecondaryDisabledBackgroundColor";

    public const string CtaSecondaryDisabledBorderColor = "ctaSecondaryDisabledBorderColor";

    // CTA3 colors

    public const string CtaTertiaryForegroundColor = "ctaTertiaryForegroundColor";

    /// <summary>
    /// Same nine-key layout as the secondary group, with Tertiary in place of Secondary.
    /// </summary>
    public const string CtaTertiaryBackgroundColor = "ctaTertiaryBackgroundColor";

    public const string CtaTertiaryBorderColor = "ctaTertiaryBorderColor";

    public const string CtaTertiaryPressedForegroundColor = "ctaTertiaryPressedForegroundColor";

    public const string CtaTertiaryPressedBackgroundColor = "ctaTertiaryPressedBackgroundColor";

    public const string CtaTertiaryPressedBorderColor = "ctaTertiaryPressedBorderColor";

    public const string CtaTertiaryDisabledForegroundColor = "ctaTertiaryDisabledForegroundColor";

    public const string CtaTertiaryDisabledBackgroundColor = "ctaTertiaryDisabledBackgroundColor";

    public const string CtaTertiaryDisabledBorderColor = "ctaTertiaryDisabledBorderColor";

    // CTA negative colors

    public const string CtaNegativeForegroundColor = "ctaNegativeForegroundColor";

    /// <summary>
    /// The negative CTA group has six keys and no border keys, unlike the secondary, tertiary and
    /// error secondary groups.
    /// </summary>
    public const string CtaNegativeBackgroundColor = "ctaNegativeBackgroundColor";

    public const string CtaNegativePressedForegroundColor = "ctaNegativePressedForegroundColor";

    public const string CtaNegativePressedBackgroundColor = "ctaNegativePressedBackgroundColor";

    public const string CtaNegativeDisabledForegroundColor = "ctaNegativeDisabledForegroundColor";

    public const string CtaNegativeDisabledBackgroundColor = "ctaNegativeDisabledBackgroundColor";

    // Shadow colors

    public const string ButtonShadowColor = "buttonShadowColor";

    /// <summary>
    /// General shadow key; ButtonShadowColor, SwipeShadowColor and TabBarShadowColor are separate
    /// strings for specific areas.
    /// </summary>
    public const string ShadowColor = "shadowColor";

    // Background colors

    public const string PrimaryBackgroundColor = "primaryBackgroundColor";

    public const string SecondaryBackgroundColor = "secondaryBackgroundColor";

    public const string SelectorBackgroundColor = "selectorBackgroundColor";

    public const string UnderlineColor = "underlineColor";

    public const string IconColor = "iconColor";

    // Bottom navigation colors

    public const string InactiveBottomNavigationColor = "inactiveBottomNavigationColor";
    
    /// <summary>
    /// Bottom navigation uses an active/inactive pair; IconPressedColor just below names no area in
    /// its string, so nothing in the key ties it to bottom navigation.
    /// </summary>
    public const string ActiveBottomNavigationColor = "activeBottomNavigationColor";
    
    public const string IconPressedColor = "iconPressedColor";

    // Swipe colors

    public const string SwipeShadowColor = "swipeShadowColor";

    /// <summary>
    /// Swipe keys cover shadow, separator, primary and secondary labels and icons, and a
    /// destructive action background with disabled and pressed variants; buy and sell swipe
    /// backgrounds are in UpDownColors.
    /// </summary>
    public const string SwipeSeparatorColor = "swipeSeparatorColor";

    public const string SwipePrimaryLabelColor = "swipePrimaryLabelColor";

    public const string SwipePrimaryIconColor = "swipePrimaryIconColor";

    public const string SwipeSecondaryIconColor = "swipeSecondaryIconColor";

    public const string SwipeSecondaryLabelColor = "swipeSecondaryLabelColor";

    public const string SwipeSecondaryBackgroundColor = "swipeSecondaryBackgroundColor";

    public const string SwipeSecondaryPressedBackgroundColor = "swipeSecondaryPressedBackgroundColor";

    public const string SwipeDestructiveActionBackgroundColor = "swipeDestructiveActionBackgroundColor";

    public const string SwipeDestructiveActionDisabledBackgroundColor = "swipeDestructiveActionDisabledBackgroundColor";

    public const string SwipeDestructiveActionPressedBackgroundColor = "swipeDestructiveActionPressedBackgroundColor";

    // Feedback colors

    public const string ErrorTextColor = "errorTextColor";

    /// <summary>
    /// These error keys are separate from ErrorColor near the top and from the quick trade and
    /// login error keys; warnings get foreground and background only, with no pressed variant.
    /// </summary>
    public const string ErrorUnderlineColor = "errorUnderlineColor";

    public const string ErrorForegroundColor = "errorForegroundColor";

    public const string ErrorBackgroundColor = "errorBackgroundColor";

    public const string ErrorPressedBackgroundColor = "errorPressedBackgroundColor";

    public const string WarningForegroundColor = "warningForegroundColor";

    public const string WarningBackgroundColor = "warningBackgroundColor";

    // Switches colors

    public const string SwitchActiveBackgroundColor = "switchActiveBackgroundColor";
    
    /// <summary>
    /// Four switch keys: background and foreground for each of active and inactive.
    /// </summary>
    public const string SwitchActiveForegroundColor = "switchActiveForegroundColor";

    public const string SwitchInactiveBackgroundColor = "switchInactiveBackgroundColor";
    
    public const string SwitchInactiveForegroundColor = "switchInactiveForegroundColor";

    // Checkbox colors

    public const string CheckboxUncheckedForegroundColor = "checkboxUncheckedForegroundColor";

    /// <summary>
    /// Checkbox keys pair foreground and background for unchecked and checked; the radio button
    /// group further down has background keys only.
    /// </summary>
    public const string CheckboxUncheckedBackgroundColor = "checkboxUncheckedBackgroundColor";

    public const string CheckboxCheckedForegroundColor = "checkboxCheckedForegroundColor";

    public const string CheckboxCheckedBackgroundColor = "checkboxCheckedBackgroundColor";

    // Snackbar colors

    public const string SnackbarForegroundColor = "snackbarForegroundColor";

    public const string SnackbarBackgroundColor = "snackbarBackgroundColor";

    /// <summary>
    /// The snackbar's button has its own foreground with pressed and disabled variants, separate
    /// from the snackbar body keys above.
    /// </summary>
    public const string SnackbarButtonForegroundColor = "snackbarButtonForegroundColor";

    public const string SnackbarButtonPressedForegroundColor = "snackbarButtonPressedForegroundColor";

    public const string SnackbarButtonDisabledForegroundColor = "snackbarButtonDisabledForegroundColor";

    // Extended FAB colors

    public const string ExtendedFabForegroundColor = "extendedFabForegroundColor";
    
    /// <summary>
    /// Extended FAB, FAB, circle button and markets circle button groups share one six-key pattern:
    /// foreground and background for normal, pressed and disabled.
    /// </summary>
    public const string ExtendedFabBackgroundColor = "extendedFabBackgroundColor";
    
    public const string ExtendedFabPressedForegroundColor = "extendedFabPressedForegroundColor";
    
    public const string ExtendedFabPressedBackgroundColor = "extendedFabPressedBackgroundColor";
    
    public const string ExtendedFabDisabledForegroundColor = "extendedFabDisabledForegroundColor";
    
    public const string ExtendedFabDisabledBackgroundColor = "extendedFabDisabledBackgroundColor";

    // Clear colors

    public const string ClearColor = "clearColor";

    // FAB colors

    public const string FabForegroundColor = "fabForegroundColor";

    public const string FabBackgroundColor = "fabBackgroundColor";

    public const string FabPressedForegroundColor = "fabPressedForegroundColor";

    public const string FabPressedBackgroundColor = "fabPressedBackgroundColor";

    public const string FabDisabledForegroundColor = "fabDisabledForegroundColor";

    public const string FabDisabledBackgroundColor = "fabDisabledBackgroundColor";

    // Circle button colors

    public const string CircleButtonForegroundColor = "circleButtonForegroundColor";

    public const string CircleButtonBackgroundColor = "circleButtonBackgroundColor";

    public const string CircleButtonPressedForegroundColor = "circleButtonPressedForegroundColor";

    public const string CircleButtonPressedBackgroundColor = "circleButtonPressedBackgroundColor";

    public const string CircleButtonDisabledForegroundColor = "circleButtonDisabledForegroundColor";

    public const string CircleButtonDisabledBackgroundColor = "circleButtonDisabledBackgroundColor";

    /// <summary>
    /// These two cell keys follow the circle button group without a header of their own;
    /// PositionCellProfitLabelColor in the Cfo group is a different string from
    /// PositionCellLabelsColor.
    /// </summary>
    public const string PositionCellLabelsColor = "positionCellLabelsColor";

    public const string OrderCellStatusLabelColor = "orderCellStatusLabelColor";

    // Text button colors

    public const string TextButtonForegroundColor = "textButtonForegroundColor";

    /// <summary>
    /// Text, small text and plain text buttons are three separate groups of foreground keys with
    /// pressed and disabled variants; none of them defines a background key.
    /// </summary>
    public const string TextButtonPressedForegroundColor = "textButtonPressedForegroundColor";

    public const string TextButtonDisabledForegroundColor = "textButtonDisabledForegroundColor";

    // Small text button colors

    public const string SmallTextButtonForegroundColor = "smallTextButtonForegroundColor";

    public const string SmallTextButtonPressedForegroundColor = "smallTextButtonPressedForegroundColor";

    public const string SmallTextButtonDisabledForegroundColor = "smallTextButtonDisabledForegroundColor";
    
    // Market Status Cell Colors
    
    public const string MarketStatusCellIconColor = "marketStatusCellIconColor";
    
    /// <summary>
    /// MarketStatusCellIconColor includes Cell and this key does not, so each must be spelled
    /// exactly as written.
    /// </summary>
    public const string MarketStatusBackgroundColor = "marketStatusBackgroundColor";
    
    // Direction Selection Colors
    
    public const string DirectionSelectionBorderColor = "directionSelectionBorderColor";
    
    // Market Spinner Colors

    public const string MarketSpinnerBackgroundColor = "marketSpinnerBackgroundColor";
    
    public const string MarketSpinnerBorderColor = "marketSpinnerBorderColor";
    
    // Buy/Sell label colors
    
    public const string BuyLabelsActiveTextColor = "buyLabelsActiveTextColor";

    /// <summary>
    /// Buy, sell and product page labels each have active and inactive text keys, six keys in this
    /// group.
    /// </summary>
    public const string BuyLabelsInactiveTextColor = "buyLabelsInactiveTextColor";

    public const string SellLabelsActiveTextColor = "sellLabelsActiveTextColor";

    public const string SellLabelsInactiveTextColor = "sellLabelsInactiveTextColor";

    public const string ProductPageLabelsActiveTextColor = "productPageLabelsActiveTextColor";

    public const string ProductPageLabelsInactiveTextColor = "productPageLabelsInactiveTextColor";

    // Direction button colors
    
    public const string DirectionButtonInactiveBackgroundColor = "directionButtonInactiveBackgroundColor";
    
    /// <summary>
    /// Only the inactive direction button has keys here, one normal and one pressed.
    /// </summary>
    public const string DirectionButtonInactivePressedBackgroundColor = "directionButtonInactivePressedBackgroundColor";

    // Dialog overlay
    
    public const string DialogOverlayColor = "dialogOverlayColor";
    
    // Primary foreground
    
    public const string PrimaryForegroundColor = "primaryForegroundColor";
    
    // Search Bar Colors
    
    public const string SearchBarInactiveBackgroundColor = "searchBarInactiveBackgroundColor";

    /// <summary>
    /// Search bar background and placeholder keys vary with the active state; SearchBarIconColor is
    /// declared in the market search group further down.
    /// </summary>
    public const string SearchBarActiveBackgroundColor = "searchBarActiveBackgroundColor";

    public const string SearchBarInactivePlaceholderColor = "searchBarInactivePlaceholderColor";

    public const string SearchBarActivePlaceholderColor = "searchBarActivePlaceholderColor";

    // Other
    
    public const string TertiaryBackgroundColor = "tertiaryBackgroundColor";
    
    /// <summary>
    /// Accordion title keys have active and inactive forms, while the divider and subtitle keys do
    /// not; a matching divider width is named BorderWidth.AccordionDivider.
    /// </summary>
    public const string AccordionDividerColor = "accordionDividerColor";
    
    public const string AccordionActiveTitleColor = "accordionActiveTitleColor";
    
    public const string AccordionInactiveTitleColor = "accordionInactiveTitleColor";
    
    public const string AccordionSubtitleColor = "accordionSubtitleColor";
    
    /// <summary>
    /// BadgeBackgroundColor sits in the Other section while BadgeForegroundColor is under Badge
    /// Cell; they are paired by name only.
    /// </summary>
    public const string BadgeBackgroundColor = "badgeBackgroundColor";
    
    // Radio Button Colors
    
    public const string RadioButtonCheckedBackgroundColor = "radioButtonCheckedBackgroundColor";

    public const string RadioButtonUncheckedBackgroundColor = "radioButtonUncheckedBackgroundColor";
    
    // Mini Trade Ticket
    
    public const string MiniTradeTicketBackgroundColor = "miniTradeTicketBackgroundColor";

    // Action Sheet Colors
    
    public const string DefaultActionSheetTitleColor = "defaultActionSheetTitleColor";

    /// <summary>
    /// Action sheet titles have a default and a red key; the word red is part of the key, not a
    /// guarantee of the color.
    /// </summary>
    public const string RedActionSheetTitleColor = "redActionSheetTitleColor";

    // Spotlight

    public const string SpotlightBackgroundColor = "spotlightBackgroundColor";

    public const string SpotlightTextColor = "spotlightTextColor";
    
    // Busy overlay
    
    public const string BusyOverlayColor = "busyOverlayColor";
    
    // Shell View
    
    public const string ShellViewNavigationBarColor = "shellViewNavigationBarColor";
    
    // Tab Layout
    
    public const string TabLayoutUnderlineColor = "tabLayoutUnderlineColor";

    /// <summary>
    /// Tab layout underline and text each have an active and inactive key; the text keys repeat
    /// Color inside the name (TextColorActiveColor), and that repetition is part of the string.
    /// </summary>
    public const string TabLayoutUnderlineInactiveColor = "tabLayoutUnderlineInactiveColor";

    public const string TabLayoutTextColorActiveColor = "tabLayoutTextColorActiveColor";

    public const string TabLayoutTextColorInactiveColor = "tabLayoutTextColorInactiveColor";
    
    // Feedback
    
    public const string FeedbackBusyOverlayColor = "feedbackBusyOverlayColor";
    
    // Send Trade Quantity
    
    public const string QuickTradeSuccessIconColor = "quickTradeSuccessIconColor";
    
    /// <summary>
    /// Processing overlay keys sit with the quick trade keys under the Send Trade Quantity header;
    /// DialogOverlayColor, BusyOverlayColor and FeedbackBusyOverlayColor are other, distinct
    /// overlay keys.
    /// </summary>
    public const string ProcessingOverlayBackgroundColor = "processingOverlayBackgroundColor";
    
    public const string ProcessingSpinnerColor = "processingSpinnerColor";
    
    public const string ProcessingTextColor = "processingTextColor";

    public const string QuickTradeBannerBackgroundColor = "quickTradeBannerBackgroundColor";

    public const string QuickTradeBannerTextColor = "quickTradeBannerTextColor";

    public const string QuickTradeCellBackgroundColor = "quickTradeCellBackgroundColor";

    public const string QuickTradeMarketNameColor = "quickTradeMarketNameColor";

    public const string QuickTradeQuantityTextColor = "quickTradeQuantityTextColor";

    /// <summary>
    /// Quantity text and underline each have a normal key and a variant for non-tradeable markets,
    /// four keys split by whether a market can be traded.
    /// </summary>
    public const string QuickTradeQuantityTextForNonTradeableMarketsColor = "quickTradeQuantityTextForNonTradeableMarketsColor";

    public const string QuickTradeQuantityUnderlineColor = "quickTradeQuantityUnderlineColor";

    public const string QuickTradeQuantityUnderlineForNonTradeableMarketsColor = "quickTradeQuantityUnderlineForNonTradeableMarketsColor";
    
    public const string QuickTradeErrorTextColor = "quickTradeErrorTextColor";
    
    public const string QuickTradeErrorIconColor = "quickTradeErrorIconColor";
    
    // Error CTA secondary colors

    public const string CtaErrorSecondaryForegroundColor = "ctaErrorSecondaryForegroundColor";

    /// <summary>
    /// Nine keys, the same layout as the secondary CTA group, declared with the border keys last;
    /// the order has no effect.
    /// </summary>
    public const string CtaErrorSecondaryBackgroundColor = "ctaErrorSecondaryBackgroundColor";

    public const string CtaErrorSecondaryPressedForegroundColor = "ctaErrorSecondaryPressedForegroundColor";

    public const string CtaErrorSecondaryPressedBackgroundColor = "ctaErrorSecondaryPressedBackgroundColor";

    public const string CtaErrorSecondaryDisabledForegroundColor = "ctaErrorSecondaryDisabledForegroundColor";

    public const string CtaErrorSecondaryDisabledBackgroundColor = "ctaErrorSecondaryDisabledBackgroundColor";

    public const string CtaErrorSecondaryBorderColor = "ctaErrorSecondaryBorderColor";

    public const string CtaErrorSecondaryPressedBorderColor = "ctaErrorSecondaryPressedBorderColor";

    public const string CtaErrorSecondaryDisabledBorderColor = "ctaErrorSecondaryDisabledBorderColor";

    // Page Indicator

    public const string CurrentPageIndicatorColor = "currentPageIndicatorColor";

    /// <summary>
    /// The current page and the other pages use separate indicator keys.
    /// </summary>
    public const string PageIndicatorColor = "pageIndicatorColor";

    // Badge Cell
    
    public const string BadgeForegroundColor = "badgeForegroundColor";
    
    /// <summary>
    /// Shares the Badge Cell section; TransparentColor just below is a different string from
    /// ClearColor further up.
    /// </summary>
    public const string UnreadIndicatorColor = "unreadIndicatorColor";
    
    // Transparent
    
    public const string TransparentColor = "transparentColor";
    
    // Search Filter Settings Colors

    public const string SearchFilterSettingsCancelButtonTextColor = "searchFilterSettingsCancelButtonTextColor";

    /// <summary>
    /// Cancel and OK button text in search filter settings have separate keys;
    /// ActivityIndicatorColor and NewsUnreadDateTextColor follow without a header of their own.
    /// </summary>
    public const string SearchFilterSettingsOkButtonTextColor = "searchFilterSettingsOkButtonTextColor";

    public const string ActivityIndicatorColor = "activityIndicatorColor";

    public const string NewsUnreadDateTextColor = "newsUnreadDateTextColor";

    // Order Expiration Picker Colors

    public const string OrderExpirationPickerDialogButtonTextColor = "orderExpirationPickerDialogButtonTextColor";

    // Smart Signals

    public const string SmartSignalApproachingStateColor = "smartSignalApproachingStateColor";

    /// <summary>
    /// Four signal state keys, approaching, waiting, triggered and expired, one per state.
    /// </summary>
    public const string SmartSignalWaitingStateColor = "smartSignalWaitingStateColor";

    public const string SmartSignalTriggeredStateColor = "smartSignalTriggeredStateColor";

    public const string SmartSignalExpiredStateColor = "smartSignalExpiredStateColor";

    public const string SmartSignalProgressBackgroundColor = "smartSignalProgressBackgroundColor";

    /// <summary>
    /// Progress keys come as foreground and background, each with an inactive variant, plus a
    /// separate progress bar background key.
    /// </summary>
    public const string SmartSignalProgressForegroundColor = "smartSignalProgressForegroundColor";

    public const string SmartSignalProgressInactiveBackgroundColor = "smartSignalProgressInactiveBackgroundColor";

    public const string SmartSignalProgressInactiveForegroundColor = "smartSignalProgressInactiveForegroundColor";

    public const string SmartSignalProgressBarBackgroundColor = "smartSignalProgressBarBackgroundColor";

    public const string SmartSignalResultColor = "smartSignalResultColor";

    /// <summary>
    /// The timeframe bar has a finishing key and a standard key.
    /// </summary>
    public const string SmartSignalTimeframeBarFinishingColor = "smartSignalTimeframeBarFinishingColor";

    public const string SmartSignalTimeframeBarStandardColor = "smartSignalTimeframeBarStandardColor";

    /// <summary>
    /// Price, win rate, market name, duration and description label each have an active or plain
    /// key and an inactive one; the buy and sell inactive keys are in UpDownColors.
    /// </summary>
    public const string SmartSignalPriceActiveColor = "smartSignalPriceActiveColor";

    public const string SmartSignalPriceInactiveColor = "smartSignalPriceInactiveColor";

    public const string SmartSignalWinRateColor = "smartSignalWinRateColor";

    public const string SmartSignalInactiveWinRateColor = "smartSignalInactiveWinRateColor";

    public const string SmartSignalMarketNameActiveColor = "smartSignalMarketNameActiveColor";

    public const string SmartSignalMarketNameInactiveColor = "smartSignalMarketNameInactiveColor";

    public const string SmartSignalDurationActiveColor = "smartSignalDurationActiveColor";
    
    public const string SmartSignalDurationInactiveColor = "smartSignalDurationInactiveColor";
    
    public const string SmartSignalDescriptionLabelActiveColor = "smartSignalDescriptionLabelActiveColor";
    
    public const string SmartSignalDescriptionLabelInactiveColor = "smartSignalDescriptionLabelInactiveColor";
    
    public const string SmartSignalNeutralDistanceColor = "smartSignalNeutralDistanceColor";
    
    public const string SmartSignalOrderCellButtonBackgroundColor = "smartSignalOrderCellButtonBackgroundColor";

    /// <summary>
    /// The order cell button background has normal, pressed and disabled keys, with no foreground
    /// keys here.
    /// </summary>
    public const string SmartSignalOrderCellButtonPressedBackgroundColor = "smartSignalOrderCellButtonPressedBackgroundColor";

    public const string SmartSignalOrderCellButtonDisabledBackgroundColor = "smartSignalOrderCellButtonDisabledBackgroundColor";
    
    /// <summary>
    /// Dark-theme and light-theme image background keys are both defined in this one class, so the
    /// theme name is part of the key string rather than a separate set.
    /// </summary>
    public const string DarkThemeImageBackgroundColor = "darkThemeImageBackgroundColor";

    public const string LightThemeImageBackgroundColor = "lightThemeImageBackgroundColor";

    // KnockoutLevels
    
    public const string KnockoutLevelIconColor = "knockoutLevelIconColor";
    
    /// <summary>
    /// Knockout level cell labels have a selected key and a not selected key.
    /// </summary>
    public const string KnockoutLevelCellSelectedLabelColor = "knockoutLevelCellSelectedLabelColor";
    
    public const string KnockoutLevelCellNotSelectedLabelColor = "knockoutLevelCellNotSelectedLabelColor";

    public const string KnockoutSelectKnockoutLevelLabelColor = "knockoutSelectKnockoutLevelLabelColor";

    public const string DraggableIconColor = "draggableIconColor";

    public const string AboveButtonIconColor = "aboveButtonIconColor";
    
    public const string ButtonIconColor = "buttonIconColor";
    
    public const string OptionArrowIconColor = "optionArrowIconColor";
    
    /// <summary>
    /// Declared apart from the other LoginAndTips keys below; placement has no effect, and it
    /// completes the login emphasis trio with the medium and low keys.
    /// </summary>
    public const string LoginAndTipsHighEmphasisTextColor = "loginAndTipsHighEmphasisTextColor";
    
    // Chart colors

    public const string ChartBackgroundColor = "chartBackgroundColor";

    public const string ChartGridPropertiesColor = "chartGridPropertiesColor";
    
    public const string ChartScalesTextColor = "chartScalesTextColor";
    
    public const string ChartScalesLineColor = "chartScalesLineColor";
    
    // Login and Tips

    public const string LoginAndTipsMediumEmphasisTextColor = "loginAndTipsMediumEmphasisTextColor";

    /// <summary>
    /// Login and tips keys mirror the general text, error, icon and primary CTA keys under a
    /// LoginAndTips prefix; the primary CTA part has six keys and no gradient keys, unlike
    /// CtaPrimary's eight.
    /// </summary>
    public const string LoginAndTipsLowEmphasisTextColor = "loginAndTipsLowEmphasisTextColor";

    public const string LoginAndTipsErrorTextColor = "loginAndTipsErrorTextColor";

    public const string LoginAndTipsErrorUnderlineColor = "loginAndTipsErrorUnderlineColor";

    public const string LoginAndTipsIconColor = "loginAndTipsIconColor";

    public const string LoginAndTipsCtaPrimaryForegroundColor = "loginAndTipsCtaPrimaryForegroundColor";

    public const string LoginAndTipsCtaPrimaryBackgroundColor = "loginAndTipsCtaPrimaryBackgroundColor";

    public const string LoginAndTipsCtaPrimaryPressedForegroundColor = "loginAndTipsCtaPrimaryPressedForegroundColor";

    public const string LoginAndTipsCtaPrimaryPressedBackgroundColor = "loginAndTipsCtaPrimaryPressedBackgroundColor";

    public const string LoginAndTipsCtaPrimaryDisabledForegroundColor = "loginAndTipsCtaPrimaryDisabledForegroundColor";

    public const string LoginAndTipsCtaPrimaryDisabledBackgroundColor = "loginAndTipsCtaPrimaryDisabledBackgroundColor";
    
    // Disclaimer
    
    public const string CryptoDisclaimerTextViewColor = "cryptoDisclaimerTextViewColor";

    /// <summary>
    /// Crypto, cash equity and smart signal disclaimers each get their own key.
    /// </summary>
    public const string CashEquityDisclaimerTextViewColor = "cashEquityDisclaimerTextViewColor";

    public const string SmartSignalDisclaimerTextViewColor = "smartSignalDisclaimerTextViewColor";
    
    // Request For Quote
    public const string RfqAcceptanceTimerNormalColor = "rfqAcceptanceTimerNormalColor";
    /// <summary>
    /// The acceptance timer has a normal key and a critical key.
    /// </summary>
    public const string RfqAcceptanceTimerCriticalColor = "rfqAcceptanceTimerCriticalColor";
    /// <summary>
    /// Unlike its neighbours, this value keeps the capital first letter of the constant name; an
    /// exact string comparison treats it as different from a lowercase spelling.
    /// </summary>
    public const string ZeroHashMarketInfoLabelColor = "ZeroHashMarketInfoLabelColor";
    public const string ZeroHashFullDisclosureColor = "zeroHashFullDisclosureColor";
    
    // Promo Screen
    
    public const string PromoScreenPrimaryColor = "promoScreenPrimaryColor";
    /// <summary>
    /// Promo screen primary and secondary keys exist for foreground and background, plus a header
    /// text key; the button keys below cover only the pressed and disabled states.
    /// </summary>
    public const string PromoScreenSecondaryColor = "promoScreenSecondaryColor";
    public const string PromoScreenPrimaryBackgroundColor = "promoScreenPrimaryBackgroundColor";
    public const string PromoScreenSecondaryBackgroundColor = "promoScreenSecondaryBackgroundColor";
    public const string PromoScreenHeaderTextColor = "promoScreenHeaderTextColor";
    
    // Promo Screen Button Colors
    
    public const string PromoScreenButtonPressedColor = "promoScreenButtonPressedColor";
    public const string PromoScreenButtonDisabledColor = "promoScreenButtonDisabledColor";
    
    // Plain Text Button Colors
    
    public const string PlainTextButtonPressedForegroundColor = "plainTextButtonPressedForegroundColor";
    /// <summary>
    /// Declared pressed first, then normal, then disabled; declaration order has no effect on the
    /// values.
    /// </summary>
    public const string PlainTextButtonForegroundColor = "plainTextButtonForegroundColor";
    public const string PlainTextButtonDisabledForegroundColor = "plainTextButtonDisabledForegroundColor";
    
    // Account List Colors
    
    public const string AccountListItemSelectedColor = "accountListItemSelectedColor";
    /// <summary>
    /// The add account button uses the six-key foreground/background pattern; list items have a
    /// selected key and a border key.
    /// </summary>
    public const string AccountListAddAccountButtonForegroundColor = "accountListAddAccountButtonForegroundColor";
    public const string AccountListAddAccountButtonBackgroundColor = "accountListAddAccountButtonBackgroundColor";
    public const string AccountListAddAccountButtonPressedForegroundColor = "accountListAddAccountButtonPressedForegroundColor";
    public const string AccountListAddAccountButtonPressedBackgroundColor = "accountListAddAccountButtonPressedBackgroundColor";
    public const string AccountListAddAccountButtonDisabledForegroundColor = "accountListAddAccountButtonDisabledForegroundColor";
    public const string AccountListAddAccountButtonDisabledBackgroundColor = "accountListAddAccountButtonDisabledBackgroundColor";
    public const string AccountListItemBorderColor = "accountListItemBorderColor";

    // Insufficient funds link color

    public const string InsufficientFundsLinkColor = "insufficientFundsLinkColor";
    
    // Market search colors
    
    public const string PopularMarketsLabelColor = "popularMarketsLabelColor";
    /// <summary>
    /// Market tag label and icon each have a normal and a pressed key, and share one border key.
    /// </summary>
    public const string MarketTagLabelColor = "marketTagLabelColor";
    public const string MarketTagPressedLabelColor = "marketTagPressedLabelColor";
    public const string MarketTagIconColor = "marketTagIconColor";
    public const string MarketTagPressedIconColor = "marketTagPressedIconColor";
    public const string MarketTagBorderColor = "marketTagBorderColor";
    public const string SearchBarIconColor = "searchBarIconColor";
    
    // Market Circle Button Colors
    
    public const string MarketsCircleButtonForegroundColor = "marketsCircleButtonForegroundColor";
    /// <summary>
    /// Markets circle button keys are separate strings from the CircleButton ones, declared with
    /// the foreground states first and the background states after.
    /// </summary>
    public const string MarketsCircleButtonPressedForegroundColor = "marketsCircleButtonPressedForegroundColor";
    public const string MarketsCircleButtonDisabledForegroundColor = "marketsCircleButtonDisabledForegroundColor";
    public const string MarketsCircleButtonBackgroundColor = "marketsCircleButtonBackgroundColor";
    public const string MarketsCircleButtonPressedBackgroundColor = "marketsCircleButtonPressedBackgroundColor";
    public const string MarketsCircleButtonDisabledBackgroundColor = "marketsCircleButtonDisabledBackgroundColor";

    // Trade Ticket Direction Button Colors
    
    public const string TradeTicketDirectionBorderColor = "tradeTicketDirectionBorderColor";
    
    /// <summary>
    /// One border key plus active and inactive text keys; DirectionSelectionBorderColor and
    /// DirectionButtonInactiveBackgroundColor above are separate strings.
    /// </summary>
    public const string TradeTicketDirectionTextActiveColor = "tradeTicketDirectionTextActiveColor";

    public const string TradeTicketDirectionTextInactiveColor = "tradeTicketDirectionTextInactiveColor";
    
    // Profit Loss Focus Underline

    public const string ProfitLossFocusUnderlineColor = "profitLossFocusUnderlineColor";
    
    // Simulation
    
    public const string TradeTicketSimulationBackgroundColor = "tradeTicketSimulationBackgroundColor";
    
    // Take profit and stop loss
    
    public const string TakeProfitAndStopLossCircleColor = "takeProfitAndStopLossCircleColor";
    /// <summary>
    /// Take profit and stop loss share one circle key and one label key.
    /// </summary>
    public const string TakeProfitAndStopLossLabelColor = "takeProfitAndStopLossLabelColor";
    
    // Profit Loss
    
    public const string ProfitLossLabelColor = "profitLossLabelColor";
    
    // Position Trades
    
    public const string PositionTradesCountLabelColor = "positionTradesCountLabelColor";
    
    // Tab Bar
    
    public const string TabBarShadowColor = "tabBarShadowColor";
    
    // Configurable Flex Order Summary View Colors
    
    public const string CfoLabelColor = "cfoLabelColor";
    /// <summary>
    /// The Cfo summary keys cover labels, values, icons and separators; IsoBorderColor and
    /// IsoTextColor are declared in this group without the Cfo prefix.
    /// </summary>
    public const string CfoValueColor = "cfoValueColor";
    public const string CfoHeaderUnderlineColor = "cfoHeaderUnderlineColor";
    public const string CfoExpandingIconColor = "cfoExpandingIconColor";
    public const string CfoMoreMenuIconColor = "cfoMoreMenuIconColor";
    public const string CfoAccountIconColor = "cfoAccountIconColor";
    public const string IsoBorderColor = "isoBorderColor";
    public const string IsoTextColor = "isoTextColor";
    public const string CfoSummarySeparatorColor = "cfoSummarySeparatorColor";
    public const string CfoSecondaryLabelColor = "cfoSecondaryLabelColor";
    /// <summary>
    /// Shares the Cfo section but not its prefix, and is distinct from PositionCellLabelsColor.
    /// </summary>
    public const string PositionCellProfitLabelColor = "positionCellProfitLabelColor";

    // Configurable Flex Order Settings
    public const string CfoSettingPreviewTextColor = "cfoSettingPreviewTextColor";
    /// <summary>
    /// Settings preview and option entries each have text and border keys.
    /// </summary>
    public const string CfoSettingPreviewBorderColor = "cfoSettingPreviewBorderColor";
    public const string CfoSettingPreviewOrderVisibilityTextColor = "cfoSettingPreviewOrderVisibilityTextColor";
    public const string CfoSettingSeparatorTextColor = "cfoSettingSeparatorTextColor";
    public const string CfoSettingOptionTextColor = "cfoSettingOptionTextColor";
    public const string CfoSettingOptionBorderColor = "cfoSettingOptionBorderColor";
  }
}
