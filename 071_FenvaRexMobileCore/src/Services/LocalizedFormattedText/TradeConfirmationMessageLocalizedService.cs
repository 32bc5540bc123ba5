/*
 * Builds the styled text pieces of a trade or order confirmation message for the
 * LocalizedFormattedTextServiceBase it extends. It supplies the placeholder keys and the connector
 * base keys, and declares the default label style. For each placeholder key it appends the
 * matching styled pieces built from the confirmation parameters. The direction, quantity, lot
 * word, market, knockout level and price each get their own formatting. Unknown keys are reported
 * back as not handled.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Base;
using FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.FormattedText;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using System.Linq;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services.LocalizedFormattedText
{
    [ManualIoCRegistration]
    public class TradeConfirmationMessageLocalizedService : LocalizedFormattedTextServiceBase<ITradeOrderConfirmationMessagePrepareParams>, ITradeConfirmationMessageLocalizedService
    {
        private const string TradeConfirmationLabelDirectionKey = "{Direction}";
        private const string TradeConfirmationLabelQuantityKey = "{Quantity}";
        private const string TradeConfirmationLabelQuantityLotsKey = "{QuantityLots}";
        private const string TradeConfirmationKnockoutLevelKey = "{KnockoutLevel}";
        private const string TradeConfirmationLabelMarketKey = "{Market}";
        private const string TradeConfirmationLabelPriceKey = "{Price}";

        private const string TradeConfirmationLabelConnectorBaseKey = "TradeConfirmationLabelConnector";
        private const string OrderConfirmationLabelConnectorBaseKey = "OrderConfirmationLabelConnector";

        private readonly IInterestingItemsRepository _interestingItemsRepository;

        public TradeConfirmationMessageLocalizedService(
            ILocalizationProvider localizationProvider, IInterestingItemsRepository interestingItemsRepository)
            : base(localizationProvider)
        {
            _interestingItemsRepository = interestingItemsRepository;
        }

        /// <summary>
        /// A new list is built on each access. Each key here needs a case in
        /// TryGetStyledTextFromTextPartKey, otherwise the default case reports it as not handled.
        /// </summary>
        protected override IList<string> TextPartsKeys => new List<string>
        {
            TradeConfirmationLabelDirectionKey,
            TradeConfirmationLabelQuantityKey,
            TradeConfirmationLabelQuantityLotsKey,
            TradeConfirmationLabelMarketKey,
            TradeConfirmationKnockoutLevelKey,
            TradeConfirmationLabelPriceKey
        };

        protected override IList<string> TextConnectorsBaseKeys => new List<string>
        {
            TradeConfirmationLabelConnectorBaseKey,
            OrderConfirmationLabelConnectorBaseKey
        };

        protected override LabelStyle DefaultLabelStyle => LabelStyle.FormattedTextBody;

        /// <summary>
        /// Returns true whenever the key is recognised, even if nothing was appended. False is
        /// returned only for unknown keys.
        /// </summary>
        protected override bool TryGetStyledTextFromTextPartKey(
            List<IStyledTextBase> styledTexts, string textPartKey, ITradeOrderConfirmationMessagePrepareParams param)
        {
            switch (textPartKey)
            {
                case TradeConfirmationLabelDirectionKey:
                    // Knockout trades are always shown as Buy, the same rule the transaction limit
                    // orchestrator applies to its Direction.
                    var direction = param.IsKnockout ? Domain.Enums.Direction.Buy : param.Direction;
                    var directionStringText = direction == Domain.Enums.Direction.Sell
                        ? LocalizationProvider["SellFirstCapital"]
                        : LocalizationProvider["BuyFirstCapital"];
                    styledTexts.Add(StyledTextFactory.Create(directionStringText,
                        LabelStyle.FormattedTextBodyDirectionBold, direction));
                    return true;
                case TradeConfirmationLabelQuantityKey:
                    styledTexts.Add(StyledTextFactory.Create(param.Quantity.FormattedValue,
                        LabelStyle.FormattedTextBodyQuantityBold));
                    return true;
                case TradeConfirmationLabelQuantityLotsKey:
                {
                    // The lot word is added only when the "ShowKOtext" item is true. Otherwise the
                    // placeholder is consumed with no text. A quantity of 2 gives "QuantityLots",
                    // while 1 or 0.5 gives "QuantityLot".
                    if (_interestingItemsRepository.GetItemAsBool("ShowKOtext"))
                    {
                        var key = param.Quantity.Value.IsGreaterThanOne() ? "QuantityLots" : "QuantityLot";
                        var text = LocalizationProvider[key];
                        styledTexts.Add(StyledTextFactory.Create(text, LabelStyle.FormattedTextBodyQuantityBold));
                    }
                        
                    return true;
                }
                case TradeConfirmationLabelMarketKey:
                    styledTexts.AddRange(param.MarketName.StyledTexts);
                    return true;
                case TradeConfirmationKnockoutLevelKey:
                    styledTexts.Add(StyledTextFactory.Create(param.SelectedKnockoutLevel.FormattedValue,
                        LabelStyle.FormattedTextBodyQuantityBold));
                    return true;
                // This typed case is tested before the general price case. Prices that are not
                // IPriceFormattedDecimal, or are null, fall through to the plain formatted value
                // below.
                case TradeConfirmationLabelPriceKey
                    when param.Price is IPriceFormattedDecimal priceFormattedDecimalPrice:
                    var styledTextsPrice = priceFormattedDecimalPrice
                        .GetStyledTextsWithSuperscript(
                            LabelStyle.FormattedTextBodyQuantityBold, LabelStyle.FormattedTextBodyLotSizeSuperscript)
                        .ToList();
                    // Only the last piece is made bold. LastOrDefault returns null on an empty
                    // list, and the null-conditional call then does nothing.
                    var styledTextPrice = styledTextsPrice.LastOrDefault();
                    styledTextPrice?.SetStyledProperty(StyledProperty.TextType, TextType.Bold);
                    styledTexts.AddRange(styledTextsPrice);
                    return true;
                case TradeConfirmationLabelPriceKey:
                    // A null price passes a null text to the factory instead of skipping the
                    // placeholder.
                    styledTexts.Add(StyledTextFactory.Create(param.Price?.FormattedValue,
                        LabelStyle.FormattedTextBodyQuantityBold));
                    return true;
                default:
                    return false;
            }
        }
    }
}
