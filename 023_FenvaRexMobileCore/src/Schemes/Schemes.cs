/*
 * Gathers the UI library's style lookup tables: each public static field maps a style enum value
 * to a scheme object holding color names (strings such as "LayerPrimaryColor"), font names, sizes
 * and icon file names. Most tables build their schemes inline, but Swipe, TextInput and
 * TradeOrderConfirmation reference shared instances from SwipeSchemes, TextInputSchemas and
 * TradeOrderConfirmationViewSchemes, so the first read of those fields also runs those classes'
 * static initializers. A caller picks a table and indexes it by style, and the indexer throws
 * KeyNotFoundException for a style with no entry. Only Dialog is immutable; every other table is a
 * plain Dictionary that any code can change at runtime.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Enums.UILibrary.TextInput;
using FenvaRex.Mobile.Core.Schemes.Accordion;
using FenvaRex.Mobile.Core.Schemes.Banners;
using FenvaRex.Mobile.Core.Schemes.Buttons;
using FenvaRex.Mobile.Core.Schemes.Dialogs;
using FenvaRex.Mobile.Core.Schemes.Infos.MarketStatus;
using FenvaRex.Mobile.Core.Schemes.Labels;
using FenvaRex.Mobile.Core.Schemes.PercentageProgressBar;
using FenvaRex.Mobile.Core.Schemes.PercentageProgressCircle;
using FenvaRex.Mobile.Core.Schemes.SearchBar;
using FenvaRex.Mobile.Core.Schemes.SignalStatus;
using FenvaRex.Mobile.Core.Schemes.SimpleTextField;
using FenvaRex.Mobile.Core.Schemes.Snackbars;
using FenvaRex.Mobile.Core.Schemes.Swipes;
using FenvaRex.Mobile.Core.Schemes.Selectors.Selector;
using FenvaRex.Mobile.Core.Schemes.Selectors.Switches;
using FenvaRex.Mobile.Core.Schemes.Selectors.SegmentedControls;
using FenvaRex.Mobile.Core.Schemes.Selectors.MarketDirectionSelector;
using FenvaRex.Mobile.Core.Schemes.TradeOrderConfirmationViews;
using FenvaRex.Mobile.Core.Schemes.TextInput;
using FenvaRex.Mobile.Core.Enums.UILibrary;

namespace FenvaRex.Mobile.Core.Schemes
{
    /// <summary>
    /// Static fields are built once, on first use of the class, in declaration order; no field here
    /// reads another Schemes field, so their order can change without effect.
    /// </summary>
    public static class Schemes
    {
        /// <summary>
        /// A single AccordionScheme from the parameterless constructor, not keyed by style and
        /// shared by every caller.
        /// </summary>
        public static readonly AccordionScheme Accordion = new AccordionScheme();

        /// <summary>
        /// Only BannerStyle.Default has an entry; BannerScheme takes two color names and then an
        /// icon file name, positionally.
        /// </summary>
        public static readonly Dictionary<BannerStyle, BannerScheme> Banner = new Dictionary<BannerStyle, BannerScheme>
        {
            { BannerStyle.Default, new BannerScheme("LayerPrimaryColor", "TopWhiteShadowColor", "cid-circle-cross-black.svg") },
        };

        /// <summary>
        /// Every ButtonScheme takes fourteen positional arguments: five color names, two numbers,
        /// an icon file name (null for the pill styles), then six numbers. Pill entries pass 3 and
        /// 16 with 5 in the eleventh and fourteenth slots; block entries pass 2 and put 16 in the
        /// last slot; the SignIn entries move that 16 to the ninth slot and end with 0. Each
        /// Disabled entry keeps the numbers and icon of its enabled partner and swaps in Disabled
        /// color names, so a new style must follow the same argument order.
        /// </summary>
        public static readonly Dictionary<ButtonStyle, ButtonScheme> Button = new Dictionary<ButtonStyle, ButtonScheme>
        {
            { ButtonStyle.BuyPillSecondary, new ButtonScheme("BuyButtonColor", "BuyButtonColor", "LayerPrimaryColor", "BuyButtonColor", "BuyButtonPillShadowColor", 3, 16, null, 0, 0, 5, 0, 0, 5) },
            { ButtonStyle.BuyPillPrimary, new ButtonScheme("LayerPrimaryColor", "BuyButtonColor", "LayerPrimaryColor", "BuyButtonColor", "BuyButtonPillShadowColor", 3, 16, null, 0, 0, 5, 0, 0, 5) },
            { ButtonStyle.BuyPillPrimaryDisabled, new ButtonScheme("DisabledTextColor", "DisabledPillBackgroundColor", "DisabledTextColor", "DisabledPillBackgroundColor", "DisabledTextColor", 3, 16, null, 0, 0, 5, 0, 0, 5) },
            { ButtonStyle.ButtonBlockPrimary, new ButtonScheme("LayerPrimaryColor", "PrimaryActionColor", "LayerPrimaryColor", "PrimaryActionColor", "PrimaryActionShadowColor", 2, 16, "cid-button-proceed.svg", 0, 0, 5, 0, 0, 16) },
            { ButtonStyle.ButtonBlockPrimaryDisabled, new ButtonScheme("DisabledTextColor", "DisabledButtonBackgroundColor", "DisabledTextColor", "DisabledButtonBackgroundColor", "DisabledButtonShadowColor", 2, 16, "cid-button-proceed.svg", 0, 0, 5, 0, 0, 16) },
            { ButtonStyle.ButtonBlockSecondary, new ButtonScheme("PrimaryActionColor", "LayerPrimaryColor", "PrimaryActionColor", "LayerPrimaryColor", "PrimaryActionShadowColor", 2, 16, "cid-button-proceed.svg", 0, 0, 5, 0, 0, 16) },
            { ButtonStyle.DemoInTextButton, new ButtonScheme("SecondaryActionColor", "PanelBackgroundColor", "SecondaryActionColor", "PanelBackgroundColor", "TransparentColor", 2, 12, "cid-feature-demo.svg", 0, 0, 0, 0, 0, 0) },
            { ButtonStyle.SellPillSecondary, new ButtonScheme("SellButtonColor", "SellButtonColor", "LayerPrimaryColor", "SellButtonColor", "SellButtonPillShadowColor", 3, 16, null, 0, 0, 5, 0, 0, 5) },
            { ButtonStyle.SellPillPrimary, new ButtonScheme("LayerPrimaryColor", "SellButtonColor", "LayerPrimaryColor", "SellButtonColor", "SellButtonPillShadowColor", 3, 16, null, 0, 0, 5, 0, 0, 5) },
            { ButtonStyle.SellPillPrimaryDisabled, new ButtonScheme("DisabledTextColor", "DisabledPillBackgroundColor", "DisabledTextColor", "DisabledPillBackgroundColor", "DisabledTextColor", 3, 16, null, 0, 0, 5, 0, 0, 5) },
            { ButtonStyle.SignInButtonBlockPrimary, new ButtonScheme("LayerPrimaryColor", "SecondaryActionColor", "LayerPrimaryColor", "PrimaryActionColor", "PrimaryActionShadowColor", 2, 16, "cid-button-proceed.svg", 16, 0, 5, 0, 0, 0) },
            { ButtonStyle.SignInButtonBlockPrimaryDisabled, new ButtonScheme("DisabledTextColor", "DisabledButtonBackgroundColor", "DisabledTextColor", "DisabledButtonBackgroundColor", "DisabledButtonShadowColor", 2, 16, "cid-button-proceed.svg", 16, 0, 5, 0, 0, 0) },
            { ButtonStyle.SignInButtonBlockSecondary, new ButtonScheme("SecondaryActionColor", "LayerPrimaryColor", "PrimaryActionColor", "LayerPrimaryColor", "PrimaryActionShadowColor", 2, 16, "cid-button-proceed.svg", 16, 0, 5, 0, 0, 0) },
        };

        /// <summary>
        /// ToImmutableDictionary copies the initializer's entries into an immutable dictionary and
        /// drops the temporary Dictionary. Add or SetItem on the IImmutableDictionary return new
        /// instances and leave Dialog unchanged, so this is the one table whose entries can't be
        /// changed at runtime.
        /// </summary>
        public static readonly IImmutableDictionary<DialogStyle, DialogScheme> Dialog = new Dictionary<DialogStyle, DialogScheme>
        {
            { DialogStyle.Default, new DialogScheme("WindowShadowColor", "TransparentColor", "CoreTexture2Color", "CoreTexture3Color")},
        }.ToImmutableDictionary();

        /// <summary>
        /// Each SegmentedControlScheme takes two icon file names, and in every entry the second is
        /// the "not-" counterpart of the first, e.g. PositionLadder gets
        /// "cid-segmented-control-ladder.svg" and "cid-segmented-control-not-ladder.svg".
        /// </summary>
        public static readonly Dictionary<SegmentedControlType, SegmentedControlScheme> EnumSegmentedControls = new Dictionary<SegmentedControlType, SegmentedControlScheme>
        {
            { SegmentedControlType.PositionChart, new SegmentedControlScheme("cid-segmented-control-chart.svg", "cid-segmented-control-not-chart.svg")},
            { SegmentedControlType.PositionLadder, new SegmentedControlScheme("cid-segmented-control-ladder.svg", "cid-segmented-control-not-ladder.svg")},
            { SegmentedControlType.PositionSkew, new SegmentedControlScheme("cid-segmented-control-skew.svg", "cid-segmented-control-not-skew.svg")}
        };

        /// <summary>
        /// Each LabelScheme is a color name, a size and a font name. The Body, Caption, Subtitle
        /// and Title families share one suffix set at sizes 16, 12, 14 and 18, and the heading
        /// entries run from 24 to 40. LabelStyle.Subtitle, the label style of most swipe schemes,
        /// is ("LayerPrimaryColor", 14, "Avenir-Book"); SubtitleInverse, used by the InboxCampaign
        /// and PriceAlert swipes, is ("PrimaryActionColor", 14, "Avenir-Medium").
        /// </summary>
        public static readonly Dictionary<LabelStyle, LabelScheme> Label = new Dictionary<LabelStyle, LabelScheme>
        {
            { LabelStyle.Body, new LabelScheme("LayerPrimaryColor", 16, "Avenir-Book") },
            { LabelStyle.BodyAmount, new LabelScheme("PanelBackgroundColor", 16, "Avenir-Book") },
            { LabelStyle.BodyInverseBold, new LabelScheme("PrimaryActionColor", 16, "Avenir-Medium") },
            { LabelStyle.BodyLinkPrimaryActionColor, new LabelScheme("TertiaryTextColor", 16, "Avenir-Book") },
            { LabelStyle.BodyLinkSecondaryActionColor, new LabelScheme("LayerPrimaryColor", 16, "Avenir-Book") },
            { LabelStyle.BodyLinkTertiaryTextColor, new LabelScheme("TertiaryTextColor", 16, "Avenir-Book") },
            { LabelStyle.BodySecondaryTextColor, new LabelScheme("SecondaryTextColor", 16, "Avenir-Book") },
            { LabelStyle.BodyWarning, new LabelScheme("CoreRed3Color", 16, "Avenir-Medium") },
            { LabelStyle.Caption, new LabelScheme("LayerPrimaryColor", 12, "Avenir-Book") },
            { LabelStyle.CaptionAmount, new LabelScheme("PanelBackgroundColor", 12, "Avenir-Book") },
            { LabelStyle.CaptionInverse, new LabelScheme("PrimaryActionColor", 12, "Avenir-Medium") },
            { LabelStyle.CaptionLinkPrimaryActionColor, new LabelScheme("TertiaryTextColor", 12, "Avenir-Book") },
            { LabelStyle.CaptionLinkSecondaryActionColor, new LabelScheme("LayerPrimaryColor", 12, "Avenir-Book") },
            { LabelStyle.CaptionSecondaryTextColor, new LabelScheme("SecondaryTextColor", 12, "Avenir-Book") },
            { LabelStyle.CaptionBold, new LabelScheme("LayerPrimaryColor", 12, "Avenir-Medium") },
            { LabelStyle.CaptionWarning, new LabelScheme("CoreRed3Color", 12, "Avenir-Book") },
            { LabelStyle.HeadingAmount, new LabelScheme("LayerPrimaryColor", 32, "Avenir-Medium") },
            { LabelStyle.HeadingCaption, new LabelScheme("SecondaryActionColor", 28, "Avenir-Black") },
            { LabelStyle.HeadingCaptionBig, new LabelScheme("LayerPrimaryColor", 36, "Avenir-Black") },
            { LabelStyle.HeadingCaptionL, new LabelScheme("LayerPrimaryColor", 28, "Avenir-Heavy") },
            { LabelStyle.HeadingCaptionXL, new LabelScheme("LayerPrimaryColor", 40, "Avenir-Heavy") },
            { LabelStyle.HeadingSecondaryTextColor, new LabelScheme("TertiaryTextColor", 28, "Avenir-Medium") },
            { LabelStyle.NoData, new LabelScheme("TertiaryTextColor", 28, "Avenir-Medium") },
            { LabelStyle.Subheading, new LabelScheme("LayerPrimaryColor", 24, "Avenir-Medium") },
            { LabelStyle.SubheadingSecondaryTextColor, new LabelScheme("TertiaryTextColor", 24, "Avenir-Medium") },
            { LabelStyle.Subtitle, new LabelScheme("LayerPrimaryColor", 14, "Avenir-Book") },
            { LabelStyle.SubtitleAmount, new LabelScheme("PanelBackgroundColor", 14, "Avenir-Book") },
            { LabelStyle.SubtitleInverse, new LabelScheme("PrimaryActionColor", 14, "Avenir-Medium") },
            { LabelStyle.SubtitleLinkPrimaryActionColor, new LabelScheme("TertiaryTextColor", 14, "Avenir-Book") },
            { LabelStyle.SubtitleLinkSecondaryActionColor, new LabelScheme("LayerPrimaryColor", 14, "Avenir-Book") },
            { LabelStyle.SubtitleSecondaryTextColor, new LabelScheme("SecondaryTextColor", 14, "Avenir-Book") },
            { LabelStyle.SubtitleBold, new LabelScheme("LayerPrimaryColor", 14, "Avenir-Medium") },
            { LabelStyle.SubtitleWarning, new LabelScheme("CoreRed3Color", 14, "Avenir-Book") },
            { LabelStyle.Title, new LabelScheme("LayerPrimaryColor", 18, "Avenir-Medium") },
            { LabelStyle.TitleAmount, new LabelScheme("PanelBackgroundColor", 18, "Avenir-Book") },
            { LabelStyle.TitleInverse, new LabelScheme("PrimaryActionColor", 18, "Avenir-Medium") },
            { LabelStyle.TitleLinkPrimaryActionColor, new LabelScheme("TertiaryTextColor", 18, "Avenir-Book") },
            { LabelStyle.TitleLinkSecondaryActionColor, new LabelScheme("LayerPrimaryColor", 18, "Avenir-Book") },
            { LabelStyle.TitleSecondaryTextColor, new LabelScheme("SecondaryTextColor", 18, "Avenir-Book") },
            { LabelStyle.TitleBold, new LabelScheme("LayerPrimaryColor", 18, "Avenir-Black") },
            { LabelStyle.TitleWarning, new LabelScheme("CoreRed3Color", 18, "Avenir-Book") },
            { LabelStyle.NotificationBarTitle, new LabelScheme("CoreWhite0Color", 16, "Avenir-Heavy") },
            { LabelStyle.NotificationBarSubTitle, new LabelScheme("CoreWhite0Color", 14, "Avenir-Medium") }
        };

        /// <summary>
        /// Each entry is a color name, an icon file and a "-selected" icon file. Down is paired
        /// with CoreRed2Color, Up with CoreBlue2Color and All with TertiaryTextColor.
        /// </summary>
        public static readonly Dictionary<MarketDirectionSegmentedControlType, CiMarketDirectionSegmentedControlScheme> MarketDirectionSegmentedControls = new Dictionary<MarketDirectionSegmentedControlType, CiMarketDirectionSegmentedControlScheme>
        {
            { MarketDirectionSegmentedControlType.All, new CiMarketDirectionSegmentedControlScheme("TertiaryTextColor", "cid-segmented-control-down-and-up.svg", "cid-segmented-control-allow-down-and-up-selected.svg") },
            { MarketDirectionSegmentedControlType.Down, new CiMarketDirectionSegmentedControlScheme("CoreRed2Color", "cid-segmented-control-down.svg", "cid-segmented-control-allow-down-selected.svg") },
            { MarketDirectionSegmentedControlType.Up, new CiMarketDirectionSegmentedControlScheme("CoreBlue2Color","cid-segmented-control-up.svg", "cid-segmented-control-allow-up-selected.svg") }
        };

        /// <summary>
        /// Default passes null for the second color name while Edged supplies "PrimaryTextColor",
        /// so anything reading Default must allow a null there. Edged also raises the size from 12
        /// to 16 and uses Avenir-Bold.
        /// </summary>
        public static readonly Dictionary<MarketStatusStyle, MarketStatusScheme> MarketStatus = new Dictionary<MarketStatusStyle, MarketStatusScheme>
        {
            { MarketStatusStyle.Default, new MarketStatusScheme("SecondaryTextColor", null, 12, "Avenir-Book")},
            { MarketStatusStyle.Edged, new MarketStatusScheme("PrimaryActionColor", "PrimaryTextColor", 16, "Avenir-Bold")}
        };

        /// <summary>
        /// The arguments alternate: a color name and 4, a color name and 14, a color name and 14,
        /// then the font name.
        /// </summary>
        public static readonly Dictionary<PercentageProgressCircleStyle, PercentageProgressCircleScheme> PercentageProgressCircle = new Dictionary<PercentageProgressCircleStyle, PercentageProgressCircleScheme>
        {
            { PercentageProgressCircleStyle.Default, new PercentageProgressCircleScheme("LayerTertiaryColor", 4, "PrimaryActionColor", 14, "TertiaryTextColor", 14, "Avenir-Medium") }
        };

        /// <summary>
        /// Core and Default share CoreRed2Color as the second color and differ in the first and
        /// third color names.
        /// </summary>
        public static readonly Dictionary<ProgressBarStyle, ProgressBarScheme> ProgressBar = new Dictionary<ProgressBarStyle, ProgressBarScheme>
        {
            { ProgressBarStyle.Core, new ProgressBarScheme("CoreGreen2Color", "CoreRed2Color", "LayerTertiaryColor")},
            { ProgressBarStyle.Default, new ProgressBarScheme("PrimaryActionColor", "CoreRed2Color", "Grey5Color") }
        };

        /// <summary>
        /// Only SearchBarStyle.Default exists; it takes a color name, the search icon file and two
        /// more color names.
        /// </summary>
        public static readonly Dictionary<SearchBarStyle, SearchBarScheme> SearchBar = new Dictionary<SearchBarStyle, SearchBarScheme>
        {
            { SearchBarStyle.Default, new SearchBarScheme("LayerPrimaryColor", "cid-search.svg", "TranslucentColor", "SecondaryTextColor") }
        };

        /// <summary>
        /// The one selector scheme pairs the buy and sell button color names with TertiaryTextColor
        /// as the third.
        /// </summary>
        public static readonly Dictionary<SelectorStyle, SelectorScheme> Selectors = new Dictionary<SelectorStyle, SelectorScheme>
        {
            { SelectorStyle.Default, new SelectorScheme("BuyButtonColor", "SellButtonColor", "TertiaryTextColor")}
        };

        /// <summary>
        /// Only a Default entry exists, built from a green and a red color name.
        /// </summary>
        public static readonly Dictionary<SignalStatusViewStyle, SignalStatusViewScheme> SignalStatusView = new Dictionary<SignalStatusViewStyle, SignalStatusViewScheme>
        {
            { SignalStatusViewStyle.Default, new SignalStatusViewScheme("CoreGreen2Color", "CoreRed2Color") }
        };

        /// <summary>
        /// Five numbers come first, then an icon file that is also the second icon of the
        /// PositionChart segmented control above, then a color name.
        /// </summary>
        public static readonly Dictionary<SimpleTextFieldStyle, SimpleTextFieldScheme> SimpleTextField = new Dictionary<SimpleTextFieldStyle, SimpleTextFieldScheme>
        {
            { SimpleTextFieldStyle.Default, new SimpleTextFieldScheme(10, 0, 0, 10, 16, "cid-segmented-control-not-chart.svg", "SecondaryActionColor") }
        };

        /// <summary>
        /// The only table whose colors go through a separate SnackbarColorScheme built with an
        /// object initializer. Just three of its seven values are set, so Alert, Warning, Info and
        /// BackToTheApp stay null; six numbers follow it.
        /// </summary>
        public static readonly Dictionary<SnackbarStyle, SnackbarScheme> Snackbar = new Dictionary<SnackbarStyle, SnackbarScheme>
        {
            { SnackbarStyle.Default, new SnackbarScheme(new SnackbarColorScheme { ForegroundColorKey = "CoreWhite0Color", BackgroundColorKey = "SecondaryActionColor", ShadowColorKey = "PrimaryActionShadowColor" }, 14, 16, 12, 10, 10, 24) },
        };

        /// <summary>
        /// Core and Default share 18, 24 and 4 and the Grey5Color second color, and differ only in
        /// the other three color names.
        /// </summary>
        public static readonly Dictionary<SwitchStyle, SwitchScheme> Switch = new Dictionary<SwitchStyle, SwitchScheme>
        {
            { SwitchStyle.Core, new SwitchScheme(18, 24, 4, "CoreBlue2Color", "Grey5Color", "CoreGrey10Color", "CoreWhite0Color")},
            { SwitchStyle.Default, new SwitchScheme(18, 24, 4, "PrimaryActionColor", "Grey5Color", "LayerPrimaryColor", "PanelBackgroundColor")}
        };

        /// <summary>
        /// Ten entries map SwipeStyle values to the shared SwipeSchemes instances themselves, not
        /// copies, so calling a setter on Schemes.Swipe[SwipeStyle.Edit] changes SwipeSchemes.Edit
        /// too. Edit and Order map to separate objects that hold identical settings.
        /// </summary>
        public static readonly Dictionary<SwipeStyle, SwipeScheme> Swipe = new Dictionary<SwipeStyle, SwipeScheme>
        {
            { SwipeStyle.Edit, SwipeSchemes.Edit },
            { SwipeStyle.More, SwipeSchemes.More },
            { SwipeStyle.CloseOrderOrPosition, SwipeSchemes.CloseOrderOrPosition },
            { SwipeStyle.SellSmartSignal, SwipeSchemes.SellSmartSignal },
            { SwipeStyle.Buy, SwipeSchemes.Buy },
            { SwipeStyle.Sell, SwipeSchemes.Sell },
            { SwipeStyle.Order, SwipeSchemes.Order },
            { SwipeStyle.PriceAlert, SwipeSchemes.PriceAlert },
            { SwipeStyle.AddTo, SwipeSchemes.AddTo },
            { SwipeStyle.InboxCampaign, SwipeSchemes.InboxCampaign }
        };

        /// <summary>
        /// TextInputStyle.Default maps to TextInputSchemas.Normal even though the names differ. The
        /// LoginAndTips and ProfitLoss schemes carry no color map.
        /// </summary>
        public static readonly Dictionary<TextInputStyle, TextInputScheme> TextInput = new Dictionary<TextInputStyle, TextInputScheme>
        {
            { TextInputStyle.Default, TextInputSchemas.Normal },
            { TextInputStyle.LoginAndTips, TextInputSchemas.LoginAndTips },
            { TextInputStyle.ProfitLoss, TextInputSchemas.ProfitLoss },
            { TextInputStyle.QuickTradeQuantity, TextInputSchemas.QuickTradeQuantity }
        };

        /// <summary>
        /// Six entries, all pointing at TradeOrderConfirmationViewSchemes instances built with no
        /// initializer, so every margin they hold is 0.
        /// </summary>
        public static readonly Dictionary<TradeOrderConfirmationStyle, TradeOrderConfirmationViewScheme> TradeOrderConfirmation = new Dictionary<TradeOrderConfirmationStyle, TradeOrderConfirmationViewScheme>
        {
            { TradeOrderConfirmationStyle.Default, TradeOrderConfirmationViewSchemes.Default },
            { TradeOrderConfirmationStyle.DefaultMiniTradeTicket, TradeOrderConfirmationViewSchemes.DefaultMiniTradeTicket },
            { TradeOrderConfirmationStyle.FullyClosed, TradeOrderConfirmationViewSchemes.FullyClosed },
            { TradeOrderConfirmationStyle.FullyClosedMiniTradeTicket, TradeOrderConfirmationViewSchemes.FullyClosedMiniTradeTicket },
            { TradeOrderConfirmationStyle.PartiallyClosed, TradeOrderConfirmationViewSchemes.PartiallyClosed },
            { TradeOrderConfirmationStyle.PartiallyClosedMiniTradeTicket, TradeOrderConfirmationViewSchemes.PartiallyClosedMiniTradeTicket }
        };
    }
}
