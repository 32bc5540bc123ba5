/*
 * Root label schemes, one private static readonly field per label, all built by Neutral with the
 * neutral text colour, Roboto Regular and the default size. They differ only in IsSuperscript,
 * which is true for the 10 fields whose names end in Superscript.
 */
using FenvaRex.Mobile.Core.Resources.Themes;
using FenvaRex.Mobile.Core.Schemes.Fonts;

namespace FenvaRex.Mobile.Core.Schemes.Labels
{
    public static partial class LabelSchemes
    {
        /// <summary>
        /// Each Neutral call returns a new scheme, so no two fields share an object. To restyle one
        /// label, give that field its own initializer rather than editing Neutral, which feeds all
        /// 95 fields.
        /// </summary>
        private static readonly LabelScheme accountTypeGeneralDescription = Neutral(false);
        private static readonly LabelScheme articleHeader = Neutral(false);
        private static readonly LabelScheme articleStory = Neutral(false);
        private static readonly LabelScheme contentHeaderHeadline = Neutral(false);
        private static readonly LabelScheme contentHeaderSubheadline = Neutral(false);
        private static readonly LabelScheme customFieldOptionHeaderOptionName = Neutral(false);
        private static readonly LabelScheme customFieldOptionHeaderOptionValue = Neutral(false);
        private static readonly LabelScheme customFieldOptionHeaderTitle = Neutral(false);
        private static readonly LabelScheme customFieldOptionPreviewLabelSelected = Neutral(false);
        /// <summary>
        /// The empty state header and message get identical values, so neither colour nor size sets
        /// them apart here.
        /// </summary>
        private static readonly LabelScheme emptyStateHeader = Neutral(false);
        private static readonly LabelScheme emptyStateMessage = Neutral(false);
        private static readonly LabelScheme featureBannerSubtitle = Neutral(false);
        private static readonly LabelScheme featureBannerTitle = Neutral(false);
        private static readonly LabelScheme featureHeaderDescription = Neutral(false);
        /// <summary>
        /// Only the Superscript variant of the feature header description sets the flag. This
        /// matches the suffix rule that GetLabelScheme applies to style names.
        /// </summary>
        private static readonly LabelScheme featureHeaderDescriptionSuperscript = Neutral(true);
        private static readonly LabelScheme featureListItemTitle = Neutral(false);
        private static readonly LabelScheme fullscreenDialogContent = Neutral(false);
        /// <summary>
        /// In the market cell group, three fields end in Superscript and set the flag: Prices,
        /// QuantityAndPriceTop and QuantityAndPriceValue. The rest pass false.
        /// </summary>
        private static readonly LabelScheme marketCellArrow = Neutral(false);
        private static readonly LabelScheme marketCellCurrency = Neutral(false);
        private static readonly LabelScheme marketCellDirection = Neutral(false);
        private static readonly LabelScheme marketCellExchangeCode = Neutral(false);
        private static readonly LabelScheme marketCellExchangeName = Neutral(false);
        private static readonly LabelScheme marketCellMarketDateValue = Neutral(false);
        private static readonly LabelScheme marketCellMarketStatus = Neutral(false);
        private static readonly LabelScheme marketCellPercent = Neutral(false);
        private static readonly LabelScheme marketCellPercentValue = Neutral(false);
        private static readonly LabelScheme marketCellPoints = Neutral(false);
        private static readonly LabelScheme marketCellPrices = Neutral(false);
        /// <summary>
        /// marketCellPrices and this field differ only in the flag, so the two never differ in
        /// colour, font or size.
        /// </summary>
        private static readonly LabelScheme marketCellPricesSuperscript = Neutral(true);
        private static readonly LabelScheme marketCellQuantity = Neutral(false);
        private static readonly LabelScheme marketCellQuantityAndPriceTopSuperscript = Neutral(true);
        private static readonly LabelScheme marketCellQuantityAndPriceValueSuperscript = Neutral(true);
        private static readonly LabelScheme marketCellQuantityLabel = Neutral(false);
        private static readonly LabelScheme marketCellSpread = Neutral(false);
        private static readonly LabelScheme marketTagLabel = Neutral(false);
        /// <summary>
        /// moreMenuItem and moreSectionTitle are identical in colour, font and size, so this scheme
        /// does not set section titles apart from items.
        /// </summary>
        private static readonly LabelScheme metaInfo = Neutral(false);
        private static readonly LabelScheme miniTradeTicketMarketStatus = Neutral(false);
        private static readonly LabelScheme moreMenuItem = Neutral(false);
        private static readonly LabelScheme moreSectionTitle = Neutral(false);
        private static readonly LabelScheme newsDate = Neutral(false);
        /// <summary>
        /// Position cells flag two Superscript variants, AmountAndPrice and
        /// StopLossTakeProfitValue; the NoValue label stays plain.
        /// </summary>
        private static readonly LabelScheme positionCellAmountAndPrice = Neutral(false);
        private static readonly LabelScheme positionCellAmountAndPriceSuperscript = Neutral(true);
        private static readonly LabelScheme positionCellBuySellLabel = Neutral(false);
        private static readonly LabelScheme positionCellProfitValue = Neutral(false);
        private static readonly LabelScheme positionCellStopLossTakeProfitNoValue = Neutral(false);
        private static readonly LabelScheme positionCellStopLossTakeProfitValue = Neutral(false);
        private static readonly LabelScheme positionCellStopLossTakeProfitValueSuperscript = Neutral(true);
        private static readonly LabelScheme promoScreenHeaderBoldText = Neutral(false);
        private static readonly LabelScheme promoScreenHeaderSubtitle = Neutral(false);
        private static readonly LabelScheme promoScreenHeaderTitle = Neutral(false);
        private static readonly LabelScheme promoScreenItem = Neutral(false);
        /// <summary>
        /// Among the quick trading labels only QuantityAndPriceLabelSuperscript sets the flag. The
        /// success and failure titles and bodies have identical schemes.
        /// </summary>
        private static readonly LabelScheme quickTradingAdditionalInfo = Neutral(false);
        private static readonly LabelScheme quickTradingAtLabel = Neutral(false);
        private static readonly LabelScheme quickTradingBuySellLabel = Neutral(false);
        private static readonly LabelScheme quickTradingFailureBody = Neutral(false);
        private static readonly LabelScheme quickTradingFailureFormatted = Neutral(false);
        private static readonly LabelScheme quickTradingFailureTitle = Neutral(false);
        private static readonly LabelScheme quickTradingFormattedLabel = Neutral(false);
        private static readonly LabelScheme quickTradingMarketName = Neutral(false);
        private static readonly LabelScheme quickTradingQuantityAndPriceLabel = Neutral(false);
        private static readonly LabelScheme quickTradingQuantityAndPriceLabelSuperscript = Neutral(true);
        private static readonly LabelScheme quickTradingRequested = Neutral(false);
        private static readonly LabelScheme quickTradingSuccessBody = Neutral(false);
        private static readonly LabelScheme quickTradingSuccessTitle = Neutral(false);
        private static readonly LabelScheme remainingQuantityValue = Neutral(false);
        private static readonly LabelScheme settingsDescription = Neutral(false);
        private static readonly LabelScheme settingsSectionTitle = Neutral(false);
        /// <summary>
        /// Among the smart signal labels only RemainingTimeLabelSuperscript is superscript. The
        /// win-rate bold value gets the same Roboto Regular as its neighbours, since Neutral sets
        /// one font for all.
        /// </summary>
        private static readonly LabelScheme smartSignalDirection = Neutral(false);
        private static readonly LabelScheme smartSignalDisclaimerText = Neutral(false);
        private static readonly LabelScheme smartSignalDistance = Neutral(false);
        private static readonly LabelScheme smartSignalDuration = Neutral(false);
        private static readonly LabelScheme smartSignalMarketName = Neutral(false);
        private static readonly LabelScheme smartSignalRemainingTimeLabel = Neutral(false);
        private static readonly LabelScheme smartSignalRemainingTimeLabelSuperscript = Neutral(true);
        private static readonly LabelScheme smartSignalRemainingTimeValue = Neutral(false);
        private static readonly LabelScheme smartSignalResultUnit = Neutral(false);
        private static readonly LabelScheme smartSignalWinRateBoldValue = Neutral(false);
        private static readonly LabelScheme smartSignalWinRatePercentage = Neutral(false);
        private static readonly LabelScheme smartSignalWinRateValue = Neutral(false);
        private static readonly LabelScheme spinner = Neutral(false);
        private static readonly LabelScheme spotlightDescription = Neutral(false);
        /// <summary>
        /// The summary segment value has a Superscript twin; the title and the top label do not.
        /// </summary>
        private static readonly LabelScheme summarySegmentTitle = Neutral(false);
        private static readonly LabelScheme summarySegmentTopLabel = Neutral(false);
        private static readonly LabelScheme summarySegmentValue = Neutral(false);
        private static readonly LabelScheme summarySegmentValueSuperscript = Neutral(true);
        private static readonly LabelScheme swipeableCircleLabel = Neutral(false);
        /// <summary>
        /// The trade ticket price value field is superscript, while the price label, spread and
        /// market status labels use the plain scheme.
        /// </summary>
        private static readonly LabelScheme tradeOrderConfirmationMessageMarketName = Neutral(false);
        private static readonly LabelScheme tradeTicketMarketStatusDescription = Neutral(false);
        private static readonly LabelScheme tradeTicketMarketStatusTitle = Neutral(false);
        private static readonly LabelScheme tradeTicketPriceLabel = Neutral(false);
        private static readonly LabelScheme tradeTicketPriceValueSuperscript = Neutral(true);
        private static readonly LabelScheme tradeTicketSpread = Neutral(false);
        private static readonly LabelScheme tradeTicketV2ClosedMarketInfo = Neutral(false);
        /// <summary>
        /// A new label is added as another field calling Neutral. To keep the naming rule, pass
        /// true only for a variant whose name ends in Superscript.
        /// </summary>
        private static readonly LabelScheme welcomeSlideBullets = Neutral(false);
        private static readonly LabelScheme welcomeSlideHeader = Neutral(false);

        /// <summary>
        /// Reads no static fields, so the order in which the initializers run cannot leave a field
        /// built from an unset value. Its FontSize.DefaultSize matches GetLabelScheme's fallback,
        /// so both paths agree on size by default.
        /// </summary>
        private static LabelScheme Neutral(bool isSuperscript) => new LabelScheme
        {
            TextColor = ThemeColors.NeutralTextColor,
            Font = Roboto.Regular,
            FontSize = FontSize.DefaultSize,
            IsSuperscript = isSuperscript
        };
    }
}
