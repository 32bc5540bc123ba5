/*
 * Converts between prices, points and profit-and-loss for stop-loss and take-profit levels. Prices
 * become points by multiplying by the point factor divisor, and the subclass's Side sets the sign
 * for a direction. P&L goes through ValueOf, which scales points by quantity divided by bet-per
 * times the conversion factor, then hands the amount to the currency converter.
 */
using System;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Utilities.Interfaces;

namespace FenvaRex.Domain.Calculators.Abstractions
{
    public abstract class StopLossTakeProfitCalculatorBase : MarketCalculatorBase, IStopLossTakeProfitCalculator
    {
        private readonly IPnLCurrencyConverter _pnlCurrencyConverter;

        protected StopLossTakeProfitCalculatorBase(IPnLCurrencyConverter pnlCurrencyConverter)
        {
            _pnlCurrencyConverter = pnlCurrencyConverter;
        }

        protected abstract int Side(Direction direction);

        /// <summary>
        /// For example, divisor 10000, order 1.1050, trade 1.1000 and Side 1 give 50 points. betPer
        /// and the trailing stop factor are not used.
        /// </summary>
        public decimal CalculatePointsFromPrice(Direction direction, decimal orderPrice, decimal tradePrice, int pointFactorDivisor,
            decimal? betPer, decimal? trailingStopConversionFactor) =>
            (ConvertToPoint(orderPrice, pointFactorDivisor) - ConvertToPoint(tradePrice, pointFactorDivisor)) * Side(direction);

        public decimal? CalculatePointsFromPnL(decimal profitAndLoss, decimal quantity, decimal? quantityConversionFactor,
            decimal? trailingStopConversionFactor, IPnLCalculationInput pnlCalculationInput)
        {
            // Takes the value of one point for this quantity. It returns null when a point is
            // worth zero; otherwise it returns the absolute number of points that make up the P&L.
            var valueOfOnePoint = ValueOf(1m, quantity, quantityConversionFactor, pnlCalculationInput).Value;
            return valueOfOnePoint == 0m ? null : Math.Abs(profitAndLoss / valueOfOnePoint);
        }

        /// <summary>
        /// Inverse of CalculatePointsFromPrice. For example, price 1.1000, 50 points, divisor 10000
        /// and Side 1 give 1.1050. A divisor of zero throws DivideByZeroException.
        /// </summary>
        public decimal CalculatePriceFromPoints(Direction direction, decimal currentPrice, decimal points, int pointFactorDivisor,
            decimal? betPer, decimal? trailingStopConversionFactor) =>
            (ConvertToPoint(currentPrice, pointFactorDivisor) + points * Side(direction)) / pointFactorDivisor;

        public Money CalculatePnLFromPrice(Direction direction, decimal price, decimal tradePrice, decimal quantity, int pointFactorDivisor,
            decimal? betPer, decimal? quantityConversionFactor, decimal? trailingStopConversionFactor, IPnLCalculationInput pnlCalculationInput)
        {
            // Sell negates the difference, so a price above the trade price counts as a loss on a
            // sell. The Side hook is not used here.
            var points = ConvertToPoint(price, pointFactorDivisor) - ConvertToPoint(tradePrice, pointFactorDivisor);
            return ValueOf(direction == Direction.Sell ? -points : points, quantity, quantityConversionFactor, pnlCalculationInput);
        }

        private Money ValueOf(decimal points, decimal quantity, decimal? quantityConversionFactor, IPnLCalculationInput input)
        {
            var market = input.Market;
            // An explicit conversion factor overrides the market's own.
            var conversionFactor = quantityConversionFactor ?? market.QuantityConversionFactor;
            // Divides by BetPer times the factor, so a zero product throws DivideByZeroException.
            return _pnlCurrencyConverter.Convert(points * quantity / (market.BetPer * conversionFactor), new CalculationInput
            {
                Market = market,
                Direction = input.Direction,
                Quantity = quantity,
                PointFactorDivisor = market.PointFactorDivisor,
                QuantityConversionFactor = conversionFactor,
                BetPer = market.BetPer,
            });
        }
    }
}
