/*
 * Knockout stop-loss and take-profit math in price units, with the subclass's Side setting the
 * sign of point offsets.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Calculators.Abstractions
{
    public abstract class KnockoutStopLossTakeProfitCalculatorBase : IKnockoutStopLossTakeProfitCalculator
    {
        protected abstract int Side { get; }

        public decimal CalculatePointsFromPrice(decimal tradePrice, decimal orderPrice) => (orderPrice - tradePrice) * Side;

        public decimal CalculatePriceFromPoints(decimal currentPrice, decimal points) => currentPrice + points * Side;

        /// <summary>
        /// Bear markets flip the sign of points before Side is applied; betPer, pointFactorDivisor
        /// and isJapanFXMarket are not used. For example, Bull with price 100, points 5 and Side -1
        /// gives 95.
        /// </summary>
        public decimal CalculateUnderlyingPriceFromKnockoutPrice(KnockoutMarketType knockoutMarketType, decimal price, decimal points,
            decimal? betPer, int pointFactorDivisor, bool isJapanFXMarket) =>
            price + (knockoutMarketType == KnockoutMarketType.Bear ? -points : points) * Side;
    }
}
