/*
 * Turns a positions aggregate into the styled text pieces of a close-position trade info label.
 * The class gives its base class two placeholder keys, two connector base keys and a default label
 * style. For each placeholder, TryGetStyledTextFromTextPartKey appends the styled text that fills
 * it. The quantity is formatted by the injected lots converter, and the open price is styled
 * either as split price pieces or as plain formatted text.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.Converters.Interfaces;
using FenvaRex.Mobile.Core.Enums.FormattedText;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Base;
using FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Interfaces;
using MvvmCross;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services.LocalizedFormattedText
{
    [ManualIoCRegistration]
    public class ClosePositionTradeInfoLocalizedService : LocalizedFormattedTextServiceBase<IPositionsAggregate>, IClosePositionTradeInfoLocalizedService
    {
        /// <summary>
        /// TryGetStyledTextFromTextPartKey switches on these exact constants, so TextPartsKeys and
        /// the case labels must keep using the same ones.
        /// </summary>
        private const string ClosePositionTradeInfoMarketKey = "{Market}";
        private const string ClosePositionTradeInfoPriceKey = "{Price}";
        private const string ClosePositionBuyTradeInfoFormatConnectorBaseKey = "ClosePositionBuyTradeInfoFormatConnector";
        private const string ClosePositionSellTradeInfoFormatConnector1BaseKey = "ClosePositionSellTradeInfoFormatConnector";

        private readonly IQuantityToLotsStringConverter _quantityToLotsStringConverter;

        public ClosePositionTradeInfoLocalizedService(ILocalizationProvider localizationProvider,
            IQuantityToLotsStringConverter quantityToLotsStringConverter)
            : base(localizationProvider)
        {
            _quantityToLotsStringConverter = quantityToLotsStringConverter;
        }

        /// <summary>
        /// A new list is built on every read of the property.
        /// </summary>
        protected override IList<string> TextPartsKeys => new List<string>
        {
            ClosePositionTradeInfoMarketKey,
            ClosePositionTradeInfoPriceKey
        };

        protected override IList<string> TextConnectorsBaseKeys => new List<string>
        {
            ClosePositionBuyTradeInfoFormatConnectorBaseKey,
            ClosePositionSellTradeInfoFormatConnector1BaseKey
        };

        protected override LabelStyle DefaultLabelStyle => LabelStyle.ClosePositionInfoLabel;

        /// <summary>
        /// Returns true after appending text for one of the two placeholders. For any other key it
        /// returns false and leaves styledTexts unchanged.
        /// </summary>
        protected override bool TryGetStyledTextFromTextPartKey(List<IStyledTextBase> styledTexts, string textPartKey,
            IPositionsAggregate param)
        {
            switch (textPartKey)
            {
                case ClosePositionTradeInfoMarketKey:
                    // The market placeholder is filled with the trade quantity text from
                    // GetTradeQtyInfo, not with a market name.
                    styledTexts.Add(StyledTextFactory.Create(GetTradeQtyInfo(param), LabelStyle.ClosePositionInfoValue));
                    return true;
                case ClosePositionTradeInfoPriceKey:
                    // A price that implements IPriceFormattedDecimal is split into several styled
                    // pieces with a superscript part. Only the last piece is tagged with
                    // TextType.PriceLeftColumn, and the null-conditional call means an empty piece
                    // list tags nothing and does not throw.
                    if (param.OpenPrice is IPriceFormattedDecimal priceFormattedDecimal)
                    {
                        var priceStyledTexts = priceFormattedDecimal.GetStyledTextsWithSuperscript(LabelStyle.ClosePositionInfoValue, LabelStyle.PriceLeftColumnSuperscriptLabel);
                        var lastStyledText = priceStyledTexts.LastOrDefault();

                        lastStyledText?.SetStyledProperty(StyledProperty.TextType, TextType.PriceLeftColumn);

                        styledTexts.AddRange(priceStyledTexts);
                    }
                    else
                    {
                        // If OpenPrice is null, the text passed to the factory is null.
                        styledTexts.Add(StyledTextFactory.Create(param.OpenPrice?.FormattedValue, LabelStyle.ClosePositionInfoValue));
                    }
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// For knockout markets the result is the quantity, a space, then the converter's lot
        /// string for that quantity. Other markets get the bare quantity, so a quantity of 5 gives
        /// "5".
        /// </summary>
        private string GetTradeQtyInfo(IPositionsAggregate positionsAggregate)
        {
            var lotString = _quantityToLotsStringConverter.Convert(positionsAggregate.Quantity.Value);
            return positionsAggregate.Market.IsKnockout
                ? $"{positionsAggregate.Quantity.Value} {lotString}"
                : $"{positionsAggregate.Quantity.Value}";
        }
    }
}
