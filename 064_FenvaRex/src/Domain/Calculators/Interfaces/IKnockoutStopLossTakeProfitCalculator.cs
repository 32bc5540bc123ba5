/*
 * Knockout-specific conversions between points and prices. It also maps a knockout price and a
 * point distance back to an underlying price, given the market type, scaling inputs and a Japan FX
 * flag.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface IKnockoutStopLossTakeProfitCalculator
    {
        decimal CalculatePointsFromPrice(decimal tradePrice, decimal orderPrice);

        decimal CalculatePriceFromPoints(decimal currentPrice, decimal points);

        decimal CalculateUnderlyingPriceFromKnockoutPrice(KnockoutMarketType knockoutMarketType, decimal price, decimal points,
            decimal? betPer, int pointFactorDivisor, bool isJapanFXMarket);
    }
}
