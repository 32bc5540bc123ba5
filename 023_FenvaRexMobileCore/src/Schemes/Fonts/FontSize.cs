/*
 * Lists font sizes for each labelled part of the interface as integer constants, with nested
 * classes grouping the sizes of a few screens. Many entries are derived from others by adding or
 * subtracting a step, so changing a base size moves every entry that depends on it. Since these
 * are const, the compiler folds the arithmetic and copies the values into callers, and the order
 * in which the declarations appear does not matter.
 */
using System;

namespace FenvaRex.Mobile.Core.Schemes.Fonts
{
    public static class FontSize
    {
        /// <summary>
        /// Int32.MinValue marks a size that was not set, the same marker used by Height, Width and
        /// MaxNumberOfLines; check for it before using the value as a size.
        /// </summary>
        public const int Unspecified = Int32.MinValue;

        /// <summary>
        /// Equals CellMarketName, MarketCellPrices, MarketCellQuantity and SettingsOption, but each
        /// of those is written as its own literal 15 and does not follow a change here.
        /// </summary>
        public const int DefaultSize = 15;

        public const int Min = 2;

        public const int DefaultGranularity = 1;

        /// <summary>
        /// TertiaryButton and SmallButton are separate literals of 13, as are RegularButton,
        /// TextButton and PlainTextButton at 16, so each must be edited on its own.
        /// </summary>
        public const int TertiaryButton = 13;

        public const int SmallButton = 13;


        public const int RegularButton = 16;


        public const int SmallTextButton = 14;

        public const int ImageAndTextButton = 14;


        public const int TextButton = 16;


        public const int PlainTextButton = 16;

        public const int SnackbarButton = 14;

        /// <summary>
        /// Refers to SnackbarText, declared below, which a const may do; with SnackbarText at 14
        /// this gives 14 - 2 = 12.
        /// </summary>
        public const int SnackbarMessageV2MinText = SnackbarText - 2;

        public const int SnackbarText = 14;

        public const int FloatingActionButton = 14;

        public const int SegmentedControl = 13;

        public const int NormalLabelSize = 13;

        public const int DialogSmallMessage = 12;

        public const int DialogMessage = 16;

        public const int DialogTitle = 20;

        public const int DialogSubtitle = 18;

        public const int TradeOrderConfirmationDialogInfo = 18;

        public const int TradeOrderConfirmationDialogOption = 14;

        public const int TextInputTitle = 13;

        public const int TextInputText = 16;

        public const int TextInputError = 12;

        public const int BannerFontSize = 14;

        /// <summary>
        /// The subheadline and content reuse SnackbarText, 14, and the character count reuses
        /// DialogSmallMessage, 12, so these entries change with those sizes.
        /// </summary>
        public static class Feedback
        {
            public const int Headline = 20;

            public const int Subheadline = FontSize.SnackbarText;

            public const int Content = FontSize.SnackbarText;

            public const int Hint = 10;

            public const int NumberOfCharacters = FontSize.DialogSmallMessage;
        }

        /// <summary>
        /// Title is DialogTitle - 4 = 16, while Summary and ReceivedDate reuse SnackbarText, 14,
        /// and DialogSmallMessage, 12.
        /// </summary>
        public static class InboxCampaign
        {
            public const int Title = FontSize.DialogTitle - 4;

            public const int Summary = FontSize.SnackbarText;

            public const int ReceivedDate = FontSize.DialogSmallMessage;
        }

        public static class SetUp
        {
            public const int Headline = 24;

            /// <summary>
            /// Four above SnackbarText: 14 + 4 = 18.
            /// </summary>
            public const int Subheadline = FontSize.SnackbarText + 4;
        }

        /// <summary>
        /// Both entries resolve to DialogTitle - 4 = 16, the same as InboxCampaign.Title.
        /// </summary>
        public static class UnreadInboxCampaigns
        {
            public const int Headline = FontSize.DialogTitle - 4;

            public const int NoMessages = FontSize.DialogTitle - 4;
        }

        public const int SimulationLabel = 13;

        public const int SimulationValue = 14;

        public const int TradeInfoLabel = 14;

        public const int DirectionSelectionLabels = 14;

        public const int DirectionSelectionValues = 24;

        public const int DirectionSelectionSpread = 14;

        public const int MiniTradeDirectionSelectionLabels = 13;

        public const int MiniTradeDirectionSelectionValues = 20;

        public const int MiniTradeDirectionSelectionSpread = 12;

        public const int MiniTradeConfirmationDetails = 20;

        public const int CellMarketName = 15;

        public const int CellDistance = 13;

        public const int CellDirection = 13;

        public const int CellClosedDate = 13;

        public const int MarketCellPrices = 15;

        public const int MarketCellPercentAndPoints = 13;

        public const int MarketCellSpread = 13;

        public const int MarketCellMarketStatus = 12;

        public const int MarketCellSwipeText = 13;

        public const int MarketCellQuantity = 15;

        public const int MarketPrices = 13;

        public const int MarketLowHighPrices = 14;

        public const int MarketChartPicker = 13;

        public const int QuickTradingCellLabels = 13;

        public const int QuickTradingCellFailureLabel = 14;

        public const int QuickTradingCellSuccessTitleLabel = 15;

        public const int OrdersPositionCellLabels = 13;
        
        public const int PositionCellStopLossTakeProfitCircleLabel = 12;

        public const int PositionCellTradesCount = 15;

        public const int AlertCellLabels = 13;

        public const int AlertMarketOverviewCellLabels = 16;

        public const int TopAppBarPrimaryLabel = 17;

        public const int TopAppBarMinimumPrimaryLabel = 9;

        public const int TopAppBarSecondaryLabel = 13;

        public const int TopAppBarPrimaryNfaUserLabel = 14;

        public const int TopAppBarSecondaryNfaUserLabel = 10;

        /// <summary>
        /// At 30, this shares the largest size in the class with PromoScreenHeaderTitleText.
        /// </summary>
        public const int CFOPrimaryValue = 30;

        public const int CFOPrimaryLabel = 14;

        public const int CFOSecondaryValue = 14;

        public const int CFOSecondaryLabel = 12;

        public const int CFOIsoLabel = 12;

        public const int CFOTitleLabel = 17;

        public const int CFOHeaderOptionLabel = 11;

        public const int CFOHeaderOptionValue = 18;

        public const int CFOSettingsDescriptionLabel = 14;

        public const int CFOSettingsPreviewLabel = 14;

        public const int CFOSettingsOrderVisibilityLabel = 16;

        public const int CFOSettingsOptionSeparatorCellLabel = 14;

        public const int CFOSettingsOptionCellLabel = 16;

        public const int LoginVersionLabel = 14;

        public const int AccordionTitle = 16;

        public const int AccordionSubtitle = 13;

        public const int MarketHeader = 14;

        public const int MoreUsername = 16;

        /// <summary>
        /// Three below MoreUsername: 16 - 3 = 13.
        /// </summary>
        public const int MoreSectionTitle = MoreUsername - 3;

        public const int MoreMenuItem = 14;

        public const int SupportDescription = 14;

        public const int SupportOr = 14;

        public const int SupportButton = 17;

        public const int RegularMinLabel = 14;

        public const int RegularLabel = 16;

        public const int TagLabel = 14;

        /// <summary>
        /// Four below TagLabel: 14 - 4 = 10.
        /// </summary>
        public const int TagMinLabel = TagLabel - 4;

        /// <summary>
        /// Aliases RegularLabel, so it is 16 and moves with it.
        /// </summary>
        public const int SettingsSectionTitle = RegularLabel;

        public const int SettingsOption = 15;

        /// <summary>
        /// Two below RegularMinLabel: 14 - 2 = 12.
        /// </summary>
        public const int SettingsDescription = RegularMinLabel - 2;

        public const int Option = 16;

        public const int ApplyForAccountTitle = 18;

        public const int ApplyForAccountDescription = 16;

        public const int AccountTypeGeneralDescription = 18;

        /// <summary>
        /// These two alias SimulationLabel, 13, and SimulationValue, 14, so the bar labels always
        /// match the simulation labels.
        /// </summary>
        public const int SimulationBarLabel = SimulationLabel;

        public const int SimulationBarValue = SimulationValue;

        public const int PositionDetailsLabel = 14;

        public const int PositionDetailsValueLabel = 18;

        public const int PositionDetailsMinValueLabel = 12;

        public const int AddTakeProfitStopLossLabel = 16;

        public const int UnableToTradeLabelMiniTrade = 14;

        public const int TabItem = 14;

        public const int SpotlightTitle = 24;

        /// <summary>
        /// Two above CFOSettingsOptionCellLabel: 16 + 2 = 18, which ties it to that settings cell
        /// size rather than to SpotlightTitle.
        /// </summary>
        public const int SpotlightDescription = CFOSettingsOptionCellLabel + 2;

        public const int WelcomeHeaderTitle = 24;

        public const int WelcomeBullets = 18;

        public const int WelcomeBulletsSmallScreen = 14;

        public const int QuickTradingEnabledBannerTextSize = 14;

        public const int TradeOrderSummarySegmentTitleTextSize = 12;

        public const int TradeOrderSummarySegmentValueTextSize = 14;

        public const int TradeOrderSummaryTopTextSize = 14;

        /// <summary>
        /// Refers forward to Selectable: 16 - 2 = 14.
        /// </summary>
        public const int AssociatedQuantity = Selectable - 2;

        public const int Selectable = 16;

        public const int FullScreenDialogTitle = 17;

        /// <summary>
        /// One above MarketCellPrices: 15 + 1 = 16.
        /// </summary>
        public const int FullScreenDialogSubheading = MarketCellPrices + 1;

        /// <summary>
        /// One below SnackbarText: 14 - 1 = 13.
        /// </summary>
        public const int FullScreenDialogContent = SnackbarText - 1;

        /// <summary>
        /// SmartSignalStatus and SmartSignalDisclaimer are also 10, but as separate literals they
        /// do not move with SmartSignalWinRatePercentage.
        /// </summary>
        public const int SmartSignalStatus = 10;
        
        public const int SmartSignalDescriptionLabel = 12;

        public const int SmartSignalPrice = 15;

        public const int SmartSignalDirection = 15;

        public const int SmartSignalDuration = 15;

        public const int SmartSignalWinRatePercentage = 10;
        
        /// <summary>
        /// WinRate and RemainingTime both alias SmartSignalWinRatePercentage, so all three are 10
        /// and change together.
        /// </summary>
        public const int SmartSignalWinRate = SmartSignalWinRatePercentage;
        
        public const int SmartSignalRemainingTime = SmartSignalWinRatePercentage;

        /// <summary>
        /// Aliases SmartSignalDescriptionLabel, giving 12.
        /// </summary>
        public const int SmartSignalResultUnit = SmartSignalDescriptionLabel;
        
        public const int ActionSheetTitle = 19;

        public const int ActionSheetTitleMessage = 13;

        public const int KnockoutCellKnockoutLevel = 16;

        public const int KnockoutSelectKnockoutLevel = 16;

        public const int ArticleHeader = 18;

        public const int ArticlePublishDate = 14;

        public const int ArticleStory = 14;

        public const int SmartSignalDisclaimer = 10;

        public const int ExpiryFooterNote = 12;

        public const int RemainingQuantity = 13;

        public const int CryptoDisclaimer = 12;

        public const int ZeroHashMarketInfoLabel = 12;

        public const int ReadDisclosureButtonText = 12;

        /// <summary>
        /// Two above LoginVersionLabel: 14 + 2 = 16.
        /// </summary>
        public const int ZeroHashFullDisclosureText = LoginVersionLabel + 2;

        public const int PromoScreenItemText = 12;

        public const int PromoScreenHeaderTitleText = 30;

        public const int PromoScreenHeaderSubtitleText = 16;

        public const int PromoScreenHeaderBoldText = 14;

        public const int AccountListTitle = 17;

        public const int AccountListItem = 14;
        
        public const int AccountSwitcherText = 16;

        public const int PriceAlertTableViewCell = 16;
    }
}
