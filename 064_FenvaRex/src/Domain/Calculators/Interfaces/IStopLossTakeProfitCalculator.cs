/*
 * Shared contract for stop-loss and take-profit calculations. It converts between price and point
 * distance in both directions, derives points from a target PnL, and derives PnL from a price.
 * Inputs include direction, trade price, quantity and the market's scaling factors.
 * CalculatePointsFromPnL returns a nullable decimal, so callers must handle a missing result.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface IStopLossTakeProfitCalculator
    {
        decimal CalculatePointsFromPrice(Direction direction, decimal orderPrice, decimal tradePrice, int pointFactorDivisor,
            decimal? betPer, decimal? trailingStopConversionFactor);

        decimal? CalculatePointsFromPnL(decimal profitAndLoss, decimal quantity, decimal? quantityConversionFactor,
            decimal? trailingStopConversionFactor, IPnLCalculationInput pnlCalculationInput);

        decimal CalculatePriceFromPoints(Direction direction, decimal currentPrice, decimal points, int pointFactorDivisor,
            decimal? betPer, decimal? trailingStopConversionFactor);

        Money CalculatePnLFromPrice(Direction direction, decimal price, decimal tradePrice, decimal quantity, int pointFactorDivisor,
            decimal? betPer, decimal? quantityConversionFactor, decimal? trailingStopConversionFactor, IPnLCalculationInput pnlCalculationInput);
    }
}
