/*
 * Builds a new position through the position factory from an existing position's fields. The
 * caller can either supply new stop-loss and take-profit orders, or keep the position's own
 * StopOrder and LimitOrder.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Extensions
{
    public static class PositionExtension
    {
        /// <summary>
        /// stopLoss and takeProfit take the places of the position's StopOrder and LimitOrder;
        /// every other field is passed as it is read.
        /// </summary>
        public static IPosition Copy(this IPosition position, IPositionFactory positionFactory, IOrder stopLoss, IOrder takeProfit)
        {
            return positionFactory.Create(
                position.Market,
                position.Type,
                position.OrderId,
                position.Quantity,
                position.UnderlyingPrice,
                position.OpenPrice,
                position.UnderlyingDirection,
                position.Direction,
                position.CreatedAt,
                stopLoss,
                takeProfit,
                position.AutoRollover,
                position.PositionMethod,
                orderReference: position.OrderReference,
                knockoutLevel: position.KnockoutLevel,
                bookCost: position.BookCost);
        }

        public static IPosition Copy(this IPosition position, IPositionFactory positionFactory)
        {
            // The existing StopOrder and LimitOrder references go to the factory directly, without
            // being rebuilt through OrderExtension.Copy.
            return positionFactory.Create(
                position.Market,
                position.Type,
                position.OrderId,
                position.Quantity,
                position.UnderlyingPrice,
                position.OpenPrice,
                position.UnderlyingDirection,
                position.Direction,
                position.CreatedAt,
                position.StopOrder,
                position.LimitOrder,
                position.AutoRollover,
                position.PositionMethod,
                orderReference: position.OrderReference,
                knockoutLevel: position.KnockoutLevel,
                bookCost: position.BookCost);
        }
    }
}
