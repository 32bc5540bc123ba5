/*
 * Declares conversions between prices, points and profit-and-loss for a market. The price
 * conversions depend on a Direction, the PnL conversions take a quantity and a calculation input,
 * and a knockout price can be converted to an underlying price.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface ITransactionLimitService
    {
        decimal CalculatePointsFromPrice(Direction direction, decimal orderPrice, decimal tradePrice, IMarket market);

        /// <summary>
        /// Unlike the other conversions this returns a nullable decimal, so callers must handle the
        /// case where there is no result.
        /// </summary>
        decimal? CalculatePointsFromPnL(
            decimal profitAndLoss,
            decimal quantity,
            IMarket market,
            IPnLCalculationInput pnlCalculationInput);

        decimal CalculatePriceFromPoints(Direction direction, decimal currentPrice, decimal points, IMarket market);

        Money CalculatePnLFromPrice(Direction direction, decimal price,
            decimal tradePrice,
            decimal quantity, IMarket market, IPnLCalculationInput pnlCalculationInput);

        decimal CalculateUnderlyingPriceFromKnockoutPrice(decimal price, decimal points, IMarket market);
    }
}
