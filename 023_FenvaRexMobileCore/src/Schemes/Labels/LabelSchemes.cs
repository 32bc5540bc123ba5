/*
 * Gives each named label role a LabelScheme by returning one of a set of camelCase base schemes
 * from a static, expression-bodied, read-only property. Root roles sit directly on LabelSchemes,
 * and nested classes group further roles per screen or component, reached as
 * LabelSchemes.Feedback.Headline and so on. Many roles read the same base member, and a role's
 * name often has nothing to do with its base's name. Restyling one base therefore changes every
 * role that reads it. The scheme-and-style attributes add naming metadata to some members but do
 * not change what a getter returns. The trade order summary group is the exception: several of its
 * entries build a new instance of a private, empty LabelScheme subclass on each read.
 */
using FenvaRex.Mobile.Core.Attributes.SchemeAndStyleAttributes;

namespace FenvaRex.Mobile.Core.Schemes.Labels
{
    public static partial class LabelSchemes
    {
        #region Root Schemes

        /// <summary>
        /// An expression-bodied getter reads its base member again on every access rather than
        /// capturing it once, so whether callers share one object depends on that member.
        /// accountTypeGeneralDescription is the most widely reused base here: AccountSwitcherText,
        /// Default, both TopAppBar entries, RfqAcceptanceTimer and several nested entries all read
        /// it.
        /// </summary>
        public static LabelScheme AccountSwitcherText => accountTypeGeneralDescription;

        /// <summary>
        /// Title and description of this pair read different bases: the description reads
        /// welcomeSlideHeader, the same base as CFOSecondaryLabel and MarketLowHighLabel.
        /// </summary>
        public static LabelScheme ApplyForAccountDescriptionLabel => welcomeSlideHeader;

        public static LabelScheme ApplyForAccountTitleLabel => accountTypeGeneralDescription;

        /// <summary>
        /// This exposes accountTypeGeneralDescription under its own name, so reads of this entry,
        /// Default and TopAppBarPrimary all return whatever that one member yields.
        /// </summary>
        public static LabelScheme AccountTypeGeneralDescription => accountTypeGeneralDescription;

        public static LabelScheme CellMarketName => smartSignalMarketName;

        public static LabelScheme CellDistance => smartSignalDistance;

        public static LabelScheme CellDirection => smartSignalDirection;

        public static LabelScheme CellOpenCloseDate => smartSignalDuration;

        /// <summary>
        /// smartSignalWinRatePercentage also backs SectionHeader, both CFOSettingsOption entries,
        /// SimulationBarValue, TradeCostsTableOptionValue and
        /// Transaction.AssociatedQuantityValueSuperscript, so header restyling reaches all of them.
        /// </summary>
        public static LabelScheme TableViewHeader => smartSignalWinRatePercentage;

        /// <summary>
        /// Choose CFO bases by target, not by the Label or Value suffix. For example,
        /// CFOPrimaryLabel reads smartSignalRemainingTimeLabel, while CFOHeaderOptionLabel reads
        /// smartSignalRemainingTimeValue.
        /// </summary>
        public static LabelScheme CFOProfitAndLossValue => smartSignalWinRateValue;

        public static LabelScheme CFOPrimaryValue => smartSignalWinRateBoldValue;

        public static LabelScheme CFOPrimaryLabel => smartSignalRemainingTimeLabel;

        public static LabelScheme CFOHeaderOptionLabel => smartSignalRemainingTimeValue;

        /// <summary>
        /// Among the properties here, only this one reads customFieldOptionHeaderOptionValue, so
        /// that base can be restyled without touching any other role in this class.
        /// </summary>
        public static LabelScheme CFOHeaderOptionValue => customFieldOptionHeaderOptionValue;

        public static LabelScheme CFOSecondaryValue => accountTypeGeneralDescription;

        public static LabelScheme CFOSecondaryLabel => welcomeSlideHeader;

        /// <summary>
        /// CFOIsoLabel and CFOPrimaryValue share smartSignalWinRateBoldValue with
        /// UnableToTradeLabelMiniTrade, Feedback.Hint and Support.Description.
        /// </summary>
        public static LabelScheme CFOIsoLabel => smartSignalWinRateBoldValue;

        public static LabelScheme CFOTitleLabel => smartSignalRemainingTimeLabel;

        public static LabelScheme CFOSettingsDescriptionLabel => smartSignalWinRateValue;

        public static LabelScheme CFOSettingsPreviewLabel => smartSignalRemainingTimeValue;

        public static LabelScheme CFOSettingsOrderVisibilityLabel => customFieldOptionHeaderTitle;

        public static LabelScheme CFOSettingsOptionSeparatorCellLabel => smartSignalWinRatePercentage;

        public static LabelScheme CFOSettingsOptionCellLabel => smartSignalWinRatePercentage;

        public static LabelScheme SectionHeader => smartSignalWinRatePercentage;

        /// <summary>
        /// CellProcessingLabel and CellProcessingRightLabel both return spinner; nothing in this
        /// class distinguishes the two.
        /// </summary>
        public static LabelScheme CellProcessingLabel => spinner;

        public static LabelScheme CellProcessingRightLabel => spinner;

        /// <summary>
        /// The attribute's string argument is metadata on this property alone. Code reading
        /// attributes by reflection sees it, but the getter ignores it and returns the same base as
        /// AccountTypeGeneralDescription.
        /// </summary>
        [CustomAndroidAttrName("defaultStyle")]
        public static LabelScheme Default => accountTypeGeneralDescription;

        /// <summary>
        /// All four disclaimer-style root entries (crypto, transactions-are-final, cash equity and
        /// smart signal) read smartSignalDisclaimerText, so they cannot diverge without repointing
        /// one of them.
        /// </summary>
        public static LabelScheme CryptoDisclaimerText => smartSignalDisclaimerText;

        /// <summary>
        /// marketCellExchangeName also backs QuickTradingEnabledBannerLabel, Feedback.Content and
        /// TradeOrderSummary.TradeStatusValue.
        /// </summary>
        public static LabelScheme CryptoExplanatoryParagraphText => marketCellExchangeName;

        public static LabelScheme TransactionsAreFinalText => smartSignalDisclaimerText;

        public static LabelScheme CashEquityDisclaimerText => smartSignalDisclaimerText;

        public static LabelScheme SmartSignalDisclaimerText => smartSignalDisclaimerText;

        public static LabelScheme KnockoutSelectKnockoutLevel => smartSignalRemainingTimeValue;

        public static LabelScheme KnockoutCellKnockoutLevel => accountTypeGeneralDescription;

        /// <summary>
        /// MarketPointsLabel and MarketCellPoints both read marketCellPoints.
        /// </summary>
        public static LabelScheme MarketPointsLabel => marketCellPoints;

        public static LabelScheme MarketPercentLabel => marketTagLabel;

        public static LabelScheme MarketLowHighLabel => welcomeSlideHeader;

        /// <summary>
        /// This value is paired with its superscript entry below (summarySegmentTitle plus
        /// summarySegmentValueSuperscript). PriceAlertPriceValue and
        /// MarketDirectionSegmentedControl.PriceValue use the same two bases.
        /// </summary>
        public static LabelScheme MarketLowHighValueLabel => summarySegmentTitle;

        public static LabelScheme MarketLowHighValueLabelSuperscript => summarySegmentValueSuperscript;

        public static LabelScheme MarketChartPickerLabel => marketTagLabel;

        public static LabelScheme MarketCellPrices => marketCellPrices;

        public static LabelScheme MarketCellPricesSuperscript => marketCellPricesSuperscript;

        public static LabelScheme MarketCellPoints => marketCellPoints;

        /// <summary>
        /// MarketCellPercent does not read marketCellPercent. Its base,
        /// marketCellQuantityAndPriceValueSuperscript, also backs
        /// TradeOrderSummary.TradeOrderSummaryQuantityAndPriceSuperscript.
        /// </summary>
        public static LabelScheme MarketCellPercent => marketCellQuantityAndPriceValueSuperscript;

        public static LabelScheme MarketCellSpread => marketCellSpread;

        /// <summary>
        /// MarketCellQuantity and MarketCellArrow share marketCellArrow.
        /// </summary>
        public static LabelScheme MarketCellQuantity => marketCellArrow;

        public static LabelScheme MarketCellArrow => marketCellArrow;

        /// <summary>
        /// MarketCellMarketStatus reads marketCellQuantityLabel, while the base named
        /// marketCellMarketStatus backs PositionDetailsValueLabel.
        /// </summary>
        public static LabelScheme MarketCellMarketStatus => marketCellQuantityLabel;

        /// <summary>
        /// marketCellPercentValue also backs SmartSignals.SmartSignalResultUnit.
        /// </summary>
        public static LabelScheme MarketCellSwipeSellBuy => marketCellPercentValue;

        /// <summary>
        /// marketCellSpread serves both swipe "and more" entries, MarketCellSpread and
        /// MarketDirectionSegmentedControl.MiniTradeTicketSpread.
        /// </summary>
        public static LabelScheme MarketCellSwipeAddToAndMore => marketCellSpread;

        public static LabelScheme ArticleHeader => articleHeader;

        public static LabelScheme ArticlePublishDate => newsDate;

        public static LabelScheme ArticleStory => articleStory;

        public static LabelScheme MarketTagLabel => marketTagLabel;

        public static LabelScheme PopularMarketsLabel => smartSignalRemainingTimeLabel;

        /// <summary>
        /// marketCellCurrency also backs TradeCostsTableOptionNameBold and Spotlight.Title.
        /// </summary>
        public static LabelScheme NewTradeOrderConfirmationDialogTitle => marketCellCurrency;

        public static LabelScheme NewTradeOrderConfirmationDialogText => accountTypeGeneralDescription;

        /// <summary>
        /// marketCellQuantity also backs TradeCostsTableOptionValueBold.
        /// </summary>
        public static LabelScheme OrderCellStatus => marketCellQuantity;

        public static LabelScheme RemainingQuantityText => accountTypeGeneralDescription;

        public static LabelScheme RemainingQuantityValue => remainingQuantityValue;

        public static LabelScheme PositionCellStopLossTakeProfitNoValue => positionCellStopLossTakeProfitNoValue;

        public static LabelScheme PositionCellStopLossTakeProfitValue => positionCellStopLossTakeProfitValue;

        public static LabelScheme PositionCellStopLossTakeProfitValueSuperscript => positionCellStopLossTakeProfitValueSuperscript;

        /// <summary>
        /// The profit value and profit label entries both return positionCellProfitValue.
        /// </summary>
        public static LabelScheme PositionCellProfitValue => positionCellProfitValue;

        public static LabelScheme PositionCellProfitLabel => positionCellProfitValue;

        public static LabelScheme PositionCellBuySellLabel => positionCellBuySellLabel;

        /// <summary>
        /// metaInfo is shared very widely, for example by PriceAlertSign, both Settings options,
        /// most SmartSignals entries, the mini trade ticket price value and label, and
        /// Transaction.ExpiryDateError.
        /// </summary>
        public static LabelScheme PositionCellAtLabel => metaInfo;

        public static LabelScheme PositionCellAmountAndPrice => positionCellAmountAndPrice;

        public static LabelScheme PositionCellAmountAndPriceSuperscript => positionCellAmountAndPriceSuperscript;

        public static LabelScheme PositionCellStopLossTakeProfitCircleLabel => swipeableCircleLabel;

        public static LabelScheme PositionCellSwipeClose => marketCellExchangeCode;

        public static LabelScheme PositionCellSwipeEditAndMore => marketCellSpread;

        /// <summary>
        /// marketCellPercent also backs TradeOrderConfirmationDialogOptionValueSuperscript.
        /// </summary>
        public static LabelScheme PositionCellTradesCount => marketCellPercent;

        public static LabelScheme PositionDetailsLabel => smartSignalRemainingTimeLabel;

        public static LabelScheme PositionDetailsLabelSuperscript => smartSignalRemainingTimeLabelSuperscript;

        public static LabelScheme PositionDetailsValueLabel => marketCellMarketStatus;

        /// <summary>
        /// This label reuses the superscript base of the stop loss / take profit value, so it
        /// changes whenever PositionCellStopLossTakeProfitValueSuperscript does.
        /// </summary>
        public static LabelScheme AddTakeProfitStopLossLabel => positionCellStopLossTakeProfitValueSuperscript;

        public static LabelScheme ProfitAndLossValueLabel => accountTypeGeneralDescription;

        public static LabelScheme PriceAlertSign => metaInfo;

        public static LabelScheme PriceAlertPriceValue => summarySegmentTitle;

        public static LabelScheme PriceAlertPriceValueSuperscript => summarySegmentValueSuperscript;

        /// <summary>
        /// This pair (summarySegmentTopLabel plus tradeTicketPriceValueSuperscript) matches
        /// MarketDirectionSegmentedControl.TradeTicketPriceValue and its superscript.
        /// summarySegmentTopLabel also backs SimulationBarLabel and TradeOrderSummaryTopLabel.
        /// </summary>
        public static LabelScheme PriceAlertMarketOverviewPriceValue => summarySegmentTopLabel;

        public static LabelScheme PriceAlertMarketOverviewPriceValueSuperscript => tradeTicketPriceValueSuperscript;

        /// <summary>
        /// Each promo screen entry reads its own promoScreen base, and no other property here reads
        /// those bases.
        /// </summary>
        public static LabelScheme PromoScreenItem => promoScreenItem;

        public static LabelScheme PromoScreenHeaderTitle => promoScreenHeaderTitle;

        public static LabelScheme PromoScreenHeaderSubtitle => promoScreenHeaderSubtitle;

        public static LabelScheme PromoScreenHeaderBoldText => promoScreenHeaderBoldText;

        public static LabelScheme QuickTradingEnabledBannerLabel => marketCellExchangeName;

        public static LabelScheme RfqAcceptanceTimer => accountTypeGeneralDescription;

        /// <summary>
        /// Critical and normal timers return the same base, so this getter makes no distinction
        /// between them.
        /// </summary>
        public static LabelScheme RfqAcceptanceTimerCritical => accountTypeGeneralDescription;

        public static LabelScheme SelectableItemName => smartSignalRemainingTimeLabel;

        public static LabelScheme SelectableSectionTitle => smartSignalRemainingTimeValue;

        public static LabelScheme SimulationBarLabel => summarySegmentTopLabel;

        public static LabelScheme SimulationBarValue => smartSignalWinRatePercentage;

        public static LabelScheme TabItem => customFieldOptionHeaderTitle;

        public static LabelScheme SelectedTabItem => customFieldOptionPreviewLabelSelected;

        public static LabelScheme TopAppBarPrimary => accountTypeGeneralDescription;

        public static LabelScheme TopAppBarSecondary => accountTypeGeneralDescription;

        /// <summary>
        /// The primary NFA-user entry matches TopAppBarPrimary. The secondary one reads
        /// smartSignalWinRateValue, whereas TopAppBarSecondary reads accountTypeGeneralDescription.
        /// </summary>
        public static LabelScheme TopAppBarPrimaryNfaUser => accountTypeGeneralDescription;

        public static LabelScheme TopAppBarSecondaryNfaUser => smartSignalWinRateValue;

        /// <summary>
        /// The trade costs bar uses the tradeTicketMarketStatus title and description pair, the
        /// same bases as TradeTicketMarketStatus and the two MarketDirectionSegmentedControl price
        /// labels.
        /// </summary>
        public static LabelScheme TradeCostsBarOptionName => tradeTicketMarketStatusTitle;

        public static LabelScheme TradeCostsBarOptionValue => tradeTicketMarketStatusDescription;

        public static LabelScheme TradeCostsTableOptionName => welcomeSlideBullets;

        public static LabelScheme TradeCostsTableOptionValue => smartSignalWinRatePercentage;

        /// <summary>
        /// The bold table variants read marketCellCurrency and marketCellQuantity rather than bold
        /// forms of the non-bold bases above.
        /// </summary>
        public static LabelScheme TradeCostsTableOptionNameBold => marketCellCurrency;

        public static LabelScheme TradeCostsTableOptionValueBold => marketCellQuantity;

        public static LabelScheme TradeOrderConfirmationDialogTitle => tradeTicketMarketStatusTitle;

        public static LabelScheme TradeOrderConfirmationDialogOptionName => customFieldOptionHeaderOptionName;

        public static LabelScheme TradeOrderConfirmationDialogOptionValue => tradeOrderConfirmationMessageMarketName;

        public static LabelScheme TradeOrderConfirmationDialogOptionValueSuperscript => marketCellPercent;

        public static LabelScheme TradeOrderConfirmationDialogCheckboxLabel => metaInfo;

        /// <summary>
        /// tradeOrderConfirmationMessageMarketName backs this V2 title and
        /// TradeOrderConfirmationDialogOptionValue.
        /// </summary>
        public static LabelScheme TradeOrderV2ConfirmationDialogTitle => tradeOrderConfirmationMessageMarketName;

        public static LabelScheme TradeOrderV2ConfirmationDialogText => summarySegmentTitle;

        /// <summary>
        /// TwoFALabel shares tradeTicketV2ClosedMarketInfo with TradeTicketV2ClosedMarket.Info.
        /// </summary>
        public static LabelScheme TwoFALabel => tradeTicketV2ClosedMarketInfo;

        public static LabelScheme UnableToTradeLabelMiniTrade => smartSignalWinRateBoldValue;

        public static LabelScheme ZeroHashTag => smartSignalRemainingTimeLabel;

        #endregion

        #region Childs

        #region account_list

        /// <summary>
        /// Nested classes give a second, grouped path to the same base members. Both entries here
        /// return accountTypeGeneralDescription.
        /// </summary>
        public static class AccountList
        {
            public static LabelScheme Title => accountTypeGeneralDescription;

            public static LabelScheme Item => accountTypeGeneralDescription;
        }

        #endregion

        #region action_sheet

        /// <summary>
        /// featureBannerTitle also backs Dialog.CheckboxLabel, FullScreenDialog.Title and
        /// Login.RememberUsername.
        /// </summary>
        public static class ActionSheet
        {
            public static LabelScheme Title => featureBannerTitle;

            public static LabelScheme Message => featureBannerSubtitle;
        }

        #endregion

        #region close_position

        /// <summary>
        /// This class is declared non-static but has only static members, so its entries are
        /// reached through the type name. TradeInfoNormal and TradeInfoMarketPrice share
        /// featureHeaderDescription.
        /// </summary>
        public class ClosePosition
        {
            public static LabelScheme TradeInfoFormatted => featureHeaderDescriptionSuperscript;

            public static LabelScheme TradeInfoNormal => featureHeaderDescription;

            public static LabelScheme TradeInfoMarketPrice => featureHeaderDescription;

            public static LabelScheme TradeInfoPriceSuperscript => summarySegmentValueSuperscript;

        }

        #endregion

        #region dialog

        public static class Dialog
        {
            public static LabelScheme CheckboxLabel => featureBannerTitle;
        }

        #endregion

        #region empty_state

        /// <summary>
        /// Both attributes carry literal names as their own arguments, so renaming these properties
        /// leaves those strings unchanged. The headline and subheadline bases are shared with
        /// Feedback and SetUp.
        /// </summary>
        public static class EmptyState
        {
            [CustomStyleName("EmptyViewHeader")]
            public static LabelScheme Header => contentHeaderHeadline;

            [CustomStyleName("EmptyViewMessage")]
            public static LabelScheme Message => contentHeaderSubheadline;
        }

        #endregion

        #region feedback

        public static class Feedback
        {
            public static LabelScheme Headline => contentHeaderHeadline;

            public static LabelScheme Subheadline => contentHeaderSubheadline;

            public static LabelScheme Content => marketCellExchangeName;

            public static LabelScheme Hint => smartSignalWinRateBoldValue;

            /// <summary>
            /// The attribute marks only this member. The getter itself returns the same base as
            /// root KnockoutSelectKnockoutLevel.
            /// </summary>
            [DoNotPrefixStyleWithClassName]
            public static LabelScheme FeedbackNumberOfCharacters => smartSignalRemainingTimeValue;
        }

        #endregion

        #region full_screen_dialog

        public static class FullScreenDialog
        {
            public static LabelScheme Title => featureBannerTitle;

            /// <summary>
            /// Subheading reads emptyStateHeader, which also backs Transaction.ExpiryFooterNote.
            /// EmptyState.Header does not read this base.
            /// </summary>
            public static LabelScheme Subheading => emptyStateHeader;

            public static LabelScheme Content => fullscreenDialogContent;
        }

        #endregion

        #region inactivity_timeout

        public static class InactivityTimeout
        {
            /// <summary>
            /// smartSignalResultUnit also backs Transaction.ExpirationOptionDMA. The attribute
            /// string is fixed regardless of the property name.
            /// </summary>
            [CustomStyleName("SelectableOption")]
            public static LabelScheme Option => smartSignalResultUnit;
        }

        #endregion

        #region inbox_campaign

        public static class InboxCampaign
        {
            public static LabelScheme Title => accountTypeGeneralDescription;

            public static LabelScheme Summary => smartSignalRemainingTimeLabelSuperscript;

            public static LabelScheme ReceivedDate => metaInfo;
        }

        #endregion

        #region login

        public static class Login
        {
            /// <summary>
            /// Among these properties, only Version reads featureListItemTitle.
            /// </summary>
            public static LabelScheme Version => featureListItemTitle;

            public static LabelScheme RememberUsername => featureBannerTitle;
        }

        #endregion

        #region market_direction_segmented_control

        /// <summary>
        /// The entries form three parallel sets: product page, trade ticket and mini trade ticket.
        /// Each set has a price value, its superscript, a label and a spread, and the sets read
        /// different bases.
        /// </summary>
        public class MarketDirectionSegmentedControl
        {
            public static LabelScheme PriceValue => summarySegmentTitle;
            
            public static LabelScheme PriceValueSuperscript => summarySegmentValueSuperscript;

            public static LabelScheme PriceLabel => tradeTicketMarketStatusTitle;

            public static LabelScheme PriceLabelProductPage => tradeTicketMarketStatusDescription;

            /// <summary>
            /// marketCellQuantityAndPriceTopSuperscript also backs
            /// TradeOrderSummary.TradeOrderSummaryQuantityAndPriceTopSuperscript.
            /// </summary>
            public static LabelScheme Spread => marketCellQuantityAndPriceTopSuperscript;

            public static LabelScheme MarketStatus => customFieldOptionPreviewLabelSelected;
            
            public static LabelScheme TradeTicketPriceValue => summarySegmentTopLabel;
            
            public static LabelScheme TradeTicketPriceValueSuperscript => tradeTicketPriceValueSuperscript;

            public static LabelScheme TradeTicketPriceLabel => tradeTicketPriceLabel;

            public static LabelScheme TradeTicketSpread => tradeTicketSpread;

            /// <summary>
            /// The mini ticket price value and price label both return metaInfo.
            /// </summary>
            public static LabelScheme MiniTradeTicketPriceValue => metaInfo;
            
            public static LabelScheme MiniTradeTicketPriceValueSuperscript => marketCellPricesSuperscript;

            public static LabelScheme MiniTradeTicketPriceLabel => metaInfo;

            public static LabelScheme MiniTradeTicketSpread => marketCellSpread;

            public static LabelScheme MiniTradeTicketMarketStatus => miniTradeTicketMarketStatus;
        }

        #endregion

        #region mini_trade_order_confirmation

        /// <summary>
        /// These entries read the same bases as the matching TradeOrderConfirmationMessage entries
        /// (direction, connectors, quantity-price and price superscript). The message class adds
        /// MarketName.
        /// </summary>
        public class MiniTradeOrderConfirmation
        {
            public static LabelScheme Direction => marketCellDirection;

            public static LabelScheme Connectors => accountTypeGeneralDescription;

            public static LabelScheme QuantityPrice => metaInfo;

            public static LabelScheme PriceSuperscript => marketCellPricesSuperscript;
        }

        #endregion

        #region more

        public static class More
        {
            public static LabelScheme Username => accountTypeGeneralDescription;

            public static LabelScheme SectionTitle => moreSectionTitle;

            public static LabelScheme MenuItem => moreMenuItem;
        
            public static LabelScheme AccountInfoLabel => smartSignalRemainingTimeLabel;
        }

        #endregion

        #region quick_trading_cells

        /// <summary>
        /// Each entry reads its own quickTrading base, and no other property here reads those
        /// bases, so restyling one affects only that entry within this class.
        /// </summary>
        public static class QuickTradingCells
        {
            public static LabelScheme FormattedLabel => quickTradingFormattedLabel;

            public static LabelScheme BuySellLabel => quickTradingBuySellLabel;

            public static LabelScheme MarketNameLabel => quickTradingMarketName;

            public static LabelScheme AtLabel => quickTradingAtLabel;

            public static LabelScheme AmountAndPriceLabel => quickTradingQuantityAndPriceLabel;

            public static LabelScheme AmountAndPriceLabelSuperscript => quickTradingQuantityAndPriceLabelSuperscript;

            public static LabelScheme SuccessTitleLabel => quickTradingSuccessTitle;

            public static LabelScheme SuccessBodyLabel => quickTradingSuccessBody;

            public static LabelScheme FailureTitleLabel => quickTradingFailureTitle;

            public static LabelScheme FailureBodyLabel => quickTradingFailureBody;

            public static LabelScheme FailureFormattedLabel => quickTradingFailureFormatted;

            /// <summary>
            /// This attribute marks only the timer entry; it does not change the value the getter
            /// returns.
            /// </summary>
            [DoNotPrefixStyleWithClassName] 
            public static LabelScheme QuickTradingTimerRequestedLabel => quickTradingRequested;

            public static LabelScheme AdditionalInfoLabel => quickTradingAdditionalInfo;
        }

        #endregion

        #region search

        /// <summary>
        /// NoResultsTitle and NoResultsMessage both return emptyStateMessage, so title and message
        /// cannot differ here.
        /// </summary>
        public static class Search
        {
            public static LabelScheme RecentSearchesLabel => contentHeaderSubheadline;

            public static LabelScheme NoResultsTitle => emptyStateMessage;

            public static LabelScheme NoResultsMessage => emptyStateMessage;
        }

        #endregion

        #region settings

        /// <summary>
        /// Option and BoldOption both return metaInfo.
        /// </summary>
        public static class Settings
        {
            public static LabelScheme SectionTitle => settingsSectionTitle;

            public static LabelScheme Option => metaInfo;

            public static LabelScheme BoldOption => metaInfo;

            public static LabelScheme Description => settingsDescription;
        }

        #endregion

        #region setup

        public static class SetUp
        {
            public static LabelScheme Headline => contentHeaderHeadline;

            public static LabelScheme Subheadline => contentHeaderSubheadline;
        }

        #endregion

        #region smart_signals

        /// <summary>
        /// The class-level attribute is metadata on the type. An entry here does not read the
        /// smartSignal base of the same name: SmartSignalDistance reads marketCellDirection, while
        /// root CellDistance reads smartSignalDistance.
        /// </summary>
        [DoNotUseAsStylePrefix]
        public static class SmartSignals
        {
            [CustomStyleName("SmartSignalStatusLabel")]
            public static LabelScheme SignalStatusLabel => smartSignalRemainingTimeLabel;

            public static LabelScheme SmartSignalDescriptionLabel => metaInfo;

            public static LabelScheme SmartSignalPrice => metaInfo;

            public static LabelScheme SmartSignalDirection => metaInfo;

            public static LabelScheme SmartSignalDistance => marketCellDirection;

            public static LabelScheme SmartSignalDuration => marketCellDirection;

            public static LabelScheme SmartSignalWinRatePercentage => marketCellDirection;

            /// <summary>
            /// Among these properties, only this one reads marketCellMarketDateValue.
            /// </summary>
            public static LabelScheme SmartSignalWinRateBoldValue => marketCellMarketDateValue;

            public static LabelScheme SmartSignalWinRateValue => marketCellDirection;

            public static LabelScheme SmartSignalRemainingTimeLabel => accountTypeGeneralDescription;

            public static LabelScheme SmartSignalRemainingTimeValue => metaInfo;

            public static LabelScheme SmartSignalResultUnit => marketCellPercentValue;

            public static LabelScheme SmartSignalMarketName => contentHeaderSubheadline;

            public static LabelScheme SmartSignalStatusReason => metaInfo;
        }

        #endregion

        #region spotlight

        public static class Spotlight
        {
            public static LabelScheme Title => marketCellCurrency;

            public static LabelScheme Description => spotlightDescription;
        }

        #endregion

        #region support

        public static class Support
        {
            public static LabelScheme Description => smartSignalWinRateBoldValue;
        }

        #endregion

        #region trade_order_confirmation_message

        public class TradeOrderConfirmationMessage
        {
            public static LabelScheme Direction => marketCellDirection;

            public static LabelScheme Connectors => accountTypeGeneralDescription;

            public static LabelScheme QuantityMarketPrice => metaInfo;

            public static LabelScheme PriceSuperscript => marketCellPricesSuperscript;

            public static LabelScheme MarketName => summarySegmentTitle;
        }

        #endregion

        #region trade_order_summary

        [DoNotUseAsStylePrefix]
        public static class TradeOrderSummary
        {
            public static LabelScheme TradeOrderSummarySegmentTitle => summarySegmentTitle;

            public static LabelScheme TradeOrderSummarySegmentValue => summarySegmentValue;

            public static LabelScheme TradeOrderSummarySegmentValueSuperscript => summarySegmentValueSuperscript;

            public static LabelScheme TradeStatusValue => marketCellExchangeName;

            /// <summary>
            /// Each read constructs a new object, so two reads never return the same reference, and
            /// changes made to a returned instance are not seen by later reads.
            /// </summary>
            public static LabelScheme TradeOrderSummaryOrderType => new TradeOrderSummaryOrderTypeLabelScheme();

            public static LabelScheme TradeOrderSummaryQuantityAndPrice => new TradeOrderSummaryQuantityAndPriceLabelScheme();

            /// <summary>
            /// The superscript entries reuse shared market-cell bases, while the main entries are
            /// distinct private subtypes that can be told apart by their runtime type.
            /// </summary>
            public static LabelScheme TradeOrderSummaryQuantityAndPriceSuperscript => marketCellQuantityAndPriceValueSuperscript;

            public static LabelScheme TradeOrderSummaryAt => new TradeOrderSummaryAtLabelScheme();

            /// <summary>
            /// Each Top entry creates a subtype of the matching non-Top scheme, so a type check
            /// against the non-Top class matches both.
            /// </summary>
            public static LabelScheme TradeOrderSummaryOrderTypeTop => new TradeOrderSummaryOrderTypeLabelSchemeTop();

            public static LabelScheme TradeOrderSummaryQuantityAndPriceTop => new TradeOrderSummaryQuantityAndPriceLabelSchemeTop();

            public static LabelScheme TradeOrderSummaryQuantityAndPriceTopSuperscript => marketCellQuantityAndPriceTopSuperscript;

            public static LabelScheme TradeOrderSummaryAtTop => new TradeOrderSummaryAtLabelSchemeTop();

            public static LabelScheme PortfolioSimpleText => metaInfo;

            public static LabelScheme TradeOrderSummaryTopLabel => summarySegmentTopLabel;
        }

        /// <summary>
        /// The empty body means this type inherits all of LabelScheme's behaviour unchanged.
        /// Because it is private, only code inside LabelSchemes can name it; outside callers see a
        /// LabelScheme.
        /// </summary>
        private class TradeOrderSummaryOrderTypeLabelScheme : LabelScheme { }

        /// <summary>
        /// Deriving from the non-Top type keeps Top instances assignable to it. Reordering this
        /// hierarchy changes what type checks against the base class match.
        /// </summary>
        private class TradeOrderSummaryOrderTypeLabelSchemeTop : TradeOrderSummaryOrderTypeLabelScheme { }

        private class TradeOrderSummaryQuantityAndPriceLabelScheme : LabelScheme { }

        private class TradeOrderSummaryQuantityAndPriceLabelSchemeTop : TradeOrderSummaryQuantityAndPriceLabelScheme { }

        private class TradeOrderSummaryAtLabelScheme : LabelScheme { }

        private class TradeOrderSummaryAtLabelSchemeTop : TradeOrderSummaryAtLabelScheme { }

        #endregion

        #region trade_ticket_market_status

        /// <summary>
        /// These two entries read the same bases as TradeCostsBarOptionName and
        /// TradeCostsBarOptionValue.
        /// </summary>
        public static class TradeTicketMarketStatus
        {
            public static LabelScheme Title => tradeTicketMarketStatusTitle;

            public static LabelScheme Description => tradeTicketMarketStatusDescription;
        }

        #endregion

        #region trade_ticket_v2_closed_market

        /// <summary>
        /// Message shares smartSignalDirection with root CellDirection and WelcomeSlide.Bullets.
        /// </summary>
        public static class TradeTicketV2ClosedMarket
        {
            public static LabelScheme Message => smartSignalDirection;

            public static LabelScheme Info => tradeTicketV2ClosedMarketInfo;

            public static LabelScheme InfoEmphasis => smartSignalWinRateBoldValue;
        }

        #endregion

        #region transaction

        public static class Transaction
        {
            public static LabelScheme Option => accountTypeGeneralDescription;

            public static LabelScheme AssociatedQuantityLabel => smartSignalRemainingTimeLabel;

            public static LabelScheme AssociatedQuantityValue => smartSignalWinRateBoldValue;

            public static LabelScheme AssociatedQuantityValueSuperscript => smartSignalWinRatePercentage;

            /// <summary>
            /// This attribute applies only to this member; the getter returns the same base as
            /// InactivityTimeout.Option.
            /// </summary>
            [DoNotPrefixStyleWithClassName]
            public static LabelScheme ExpirationOptionDMA => smartSignalResultUnit;

            public static LabelScheme ExpiryFooterNote => emptyStateHeader;

            public static LabelScheme ExpiryDateError => metaInfo;
        }

        #endregion

        #region unread_inbox_campaigns

        /// <summary>
        /// Headline and NoMessages both return contentHeaderSubheadline.
        /// </summary>
        public static class UnreadInboxCampaigns
        {
            public static LabelScheme Headline => contentHeaderSubheadline;

            public static LabelScheme NoMessages => contentHeaderSubheadline;
        }

        #endregion

        #region welcome_slide

        /// <summary>
        /// Header reads accountTypeGeneralDescription, not welcomeSlideHeader. Bullets reads
        /// smartSignalDirection, while welcomeSlideBullets backs TradeCostsTableOptionName.
        /// </summary>
        public static class WelcomeSlide
        {
            public static LabelScheme Header => accountTypeGeneralDescription;

            public static LabelScheme Bullets => smartSignalDirection;
        }

        #endregion                

        #endregion
    }
}
