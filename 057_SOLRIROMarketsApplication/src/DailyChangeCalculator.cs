/*
 * Builds the daily-change value for a market price: the raw daily price change, a points or pips
 * text, and a styled text line that combines them. CalculateDailyChange reads the price change and
 * derives the points text. It then passes both to GetFormattedDailyChange, which joins an arrow
 * image, the points text and a signed percent text with spaces, and gives each part the same price
 * change. The forex flag, fixed at construction, picks which localized suffix follows the points
 * value.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using SOLRIRO.Markets.Contracts.Calculators;
using SOLRIRO.Markets.Contracts.Models;
using SOLRIRO.Shared.Abstractions.Factories;
using SpaceText = FenvaRex.Mobile.Core.Factories.Other.StyledTextFactory;

namespace SOLRIRO.Markets.Application
{
    public class DailyChangeCalculator : IDailyChangeCalculator
    {
        private readonly IDistanceAwayCalculator _distanceAwayCalculator;
        private readonly ILocalizationProvider _localizationProvider;

        /// <summary>
        /// Set once per instance; it chooses between the forex and non-forex localization key for
        /// the points suffix.
        /// </summary>
        private readonly bool _isForexMarket;

        public DailyChangeCalculator(IDistanceAwayCalculator distanceAwayCalculator, ILocalizationProvider localizationProvider, bool isForexMarket)
        {
            _distanceAwayCalculator = distanceAwayCalculator;
            _localizationProvider = localizationProvider;

            _isForexMarket = isForexMarket;
        }

        public DailyChange CalculateDailyChange(MarketPrice marketPrice)
        {
            var dailyPriceChange = marketPrice.DailyPriceChange;
            var dailyPointsChange = GetDailyPointsChange(marketPrice);
            var formattedText = GetFormattedDailyChange(dailyPriceChange, dailyPointsChange);

            return new DailyChange(dailyPriceChange, dailyPointsChange, formattedText);
        }

        private string GetDailyPointsChange(MarketPrice marketPrice)
        {
            // The calculator works on marketPrice.Change, not on DailyPriceChange, so the points
            // text and the percent text come from two separate values.
            var change = _distanceAwayCalculator.CalculateChangeInPointsOrPips(marketPrice.Change);
            // An empty result from the calculator gives an empty string with no suffix, so a unit
            // label never appears without a number.
            if (change.Equals(FormattedDecimalFactory.EmptyDecimal))
            {
                return string.Empty;
            }
            var changeInPointsKey = _isForexMarket ? "MarketDailyPriceChangePointsForex" : "MarketDailyPriceChangePointsNonForex";
            return change.FormattedValue + _localizationProvider[changeInPointsKey];
        }

        private static FormattedText GetFormattedDailyChange(decimal dailyPriceChange, string dailyPointsChange)
        {
            return new FormattedText(StyledImageFactory.Create("Pricing_Arrow_Up_No_Padding", LabelStyle.DailyChangeImage, dailyPriceChange),
                SpaceText.Space,
                SpaceText.Create(dailyPointsChange, LabelStyle.DailyChangePoints, dailyPriceChange),
                SpaceText.Space,
                SpaceText.Create(GetDailyPriceChangeString(dailyPriceChange), LabelStyle.DailyChangePercent, dailyPriceChange));
        }

        /// <summary>
        /// Only a strictly positive change gets a leading plus. Zero and negative values go
        /// straight to the percent formatter, so 0.015 gets "+" before its formatted percent and
        /// -0.015 gets no added sign.
        /// </summary>
        private static string GetDailyPriceChangeString(decimal dailyPriceChange)
        {
            var dailyPriceChangeString = string.Empty;
            if (dailyPriceChange > 0)
                dailyPriceChangeString += "+";
            dailyPriceChangeString += dailyPriceChange.FromDecimalToPercentsString();
            return dailyPriceChangeString;
        }
    }
}
