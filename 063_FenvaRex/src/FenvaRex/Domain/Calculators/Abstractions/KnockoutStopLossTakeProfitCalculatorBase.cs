using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Calculators.Abstractions
{
    /// <summary>
    /// A knockout's stop or limit: a knockout is bought, so its stop lies below the knockout price and its limit above; its
    /// points are the distance between knockout prices (which move as far as the underlying: for a bull with it, for a bear
    /// against it), so the underlying's trigger price is the underlying price moved by those points.
    /// </summary>
    public abstract class KnockoutStopLossTakeProfitCalculatorBase : IKnockoutStopLossTakeProfitCalculator
    {
        /// <summary>+1 where the order lies above the knockout price, -1 where it lies below.</summary>
        protected abstract int Side { get; }

        public decimal CalculatePointsFromPrice(decimal tradePrice, decimal orderPrice) => (orderPrice - tradePrice) * Side;

        public decimal CalculatePriceFromPoints(decimal currentPrice, decimal points) => currentPrice + points * Side;

        public decimal CalculateUnderlyingPriceFromKnockoutPrice(KnockoutMarketType knockoutMarketType, decimal price, decimal points,
            decimal? betPer, int pointFactorDivisor, bool isJapanFXMarket) =>
            price + (knockoutMarketType == KnockoutMarketType.Bear ? -points : points) * Side;
    }
}
