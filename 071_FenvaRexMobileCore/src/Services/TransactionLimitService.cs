/*
 * Converts stop and limit values between price, points and profit-and-loss for a given market.
 * Point and price conversions send knockout markets to the knockout calculator and all other
 * markets to the general calculator, passing the market's point divisor, BetPer and conversion
 * factors. Profit-and-loss results always come from the general calculator and are then rescaled
 * for knockout and Japan markets. Apart from the two calculators the service holds no state, so
 * its methods can be called in any order.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross;

namespace FenvaRex.Mobile.Core.Services
{
    public class TransactionLimitService : ITransactionLimitService
    {
        /// <summary>
        /// Scale used by the Japan-market adjustments in CalculatePointsFromPnL and
        /// CalculatePnLFromPrice.
        /// </summary>
        private const int OneHundred = 100;

        private readonly IStopLossTakeProfitCalculator _stopLossTakeProfitCalculator;
        private readonly IKnockoutStopLossTakeProfitCalculator _knockoutStopLossTakeProfitCalculator;

        public TransactionLimitService(IStopLossTakeProfitCalculator stopLossTakeProfitCalculator,
                                       IKnockoutStopLossTakeProfitCalculator knockoutStopLossTakeProfitCalculator)
        {
            _stopLossTakeProfitCalculator = stopLossTakeProfitCalculator;
            _knockoutStopLossTakeProfitCalculator = knockoutStopLossTakeProfitCalculator;
        }

        /// <summary>
        /// The knockout calculator receives only the two prices, trade price first, with no
        /// direction or market factors. The general calculator receives the order price first, plus
        /// direction and the market's factors.
        /// </summary>
        public decimal CalculatePointsFromPrice(Direction direction, decimal orderPrice, decimal tradePrice, IMarket market)
        {
            if (market.IsKnockout)
            {
                return _knockoutStopLossTakeProfitCalculator.CalculatePointsFromPrice(tradePrice, orderPrice);
            }
            return _stopLossTakeProfitCalculator.CalculatePointsFromPrice(direction,
                                                                          orderPrice,
                                                                          tradePrice,
                                                                          market.PointFactorDivisor,
                                                                          market.BetPer,
                                                                          market.TrailingStopConversionFactor);
        }

        /// <summary>
        /// Points always come from the general calculator, even for knockout markets. For Japan
        /// knockout FX markets the result is divided by 100, so 250 points becomes 2.5.
        /// </summary>
        public decimal? CalculatePointsFromPnL(decimal profitAndLoss, decimal quantity, IMarket market, IPnLCalculationInput pnlCalculationInput)
        {
            var valueInPoints = _stopLossTakeProfitCalculator.CalculatePointsFromPnL(profitAndLoss,
                                                                                     quantity,
                                                                                     market.QuantityConversionFactor,
                                                                                     market.TrailingStopConversionFactor,
                                                                                     pnlCalculationInput);

            return market.IsJapanKnockoutFXMarket() ? valueInPoints / OneHundred : valueInPoints;
        }

        /// <summary>
        /// Uses the same knockout-or-general routing as CalculatePointsFromPrice. The knockout path
        /// ignores direction and the market factors.
        /// </summary>
        public decimal CalculatePriceFromPoints(Direction direction, decimal currentPrice, decimal points, IMarket market)
        {
            if (market.IsKnockout)
            {
                return _knockoutStopLossTakeProfitCalculator.CalculatePriceFromPoints(currentPrice, points);
            }
            return _stopLossTakeProfitCalculator.CalculatePriceFromPoints(direction, currentPrice, points, market.PointFactorDivisor, market.BetPer, market.TrailingStopConversionFactor);
        }

        /// <summary>
        /// The general calculator computes the profit-and-loss first. Only knockout markets are
        /// then rescaled, and the currency is kept in every case.
        /// </summary>
        public Money CalculatePnLFromPrice(Direction direction, decimal price, decimal tradePrice, decimal quantity, IMarket market, IPnLCalculationInput pnlCalculationInput)
        {
            var profitAndLoss = _stopLossTakeProfitCalculator.CalculatePnLFromPrice(direction,
                                                                                    price,
                                                                                    tradePrice,
                                                                                    quantity,
                                                                                    market.PointFactorDivisor,
                                                                                    market.BetPer,
                                                                                    market.QuantityConversionFactor,
                                                                                    market.TrailingStopConversionFactor,
                                                                                    pnlCalculationInput);
            if (market.IsKnockout)
            {
                // Inside the knockout branch, Japan FX markets divide the value by 100. Other
                // knockout markets multiply it by BetPer, so 40 with a BetPer of 0.1 becomes 4.
                return market.IsJapanFXMarket()
                        ? new Money(profitAndLoss.Value / new decimal(OneHundred), profitAndLoss.Currency)
                        : new Money(profitAndLoss.Value * market.BetPer, profitAndLoss.Currency);
            }
            return profitAndLoss;
        }

        /// <summary>
        /// Only knockout markets are converted, using the market's knockout type, BetPer, point
        /// divisor and Japan FX flag. Every other market gets the input price back unchanged.
        /// </summary>
        public decimal CalculateUnderlyingPriceFromKnockoutPrice(decimal price, decimal points, IMarket market)
        {
            if (market.IsKnockout)
            {
                return _knockoutStopLossTakeProfitCalculator.CalculateUnderlyingPriceFromKnockoutPrice(market.GetKnockoutMarketType(),
                                                                                                       price,
                                                                                                       points,
                                                                                                       market.BetPer,
                                                                                                       market.PointFactorDivisor,
                                                                                                       market.IsJapanFXMarket());
            }
            return price;
        }
    }
}
