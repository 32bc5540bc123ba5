/*
 * Treats two position aggregates as the same market only when both are non-null and both MarketId
 * and MarketName are equal; two nulls give false.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;

namespace FenvaRex.Mobile.Core.Extensions.Models
{
    public static class PositionsAggregatePOExtensions
    {
        public static bool IsSameMarket(this IPositionsAggregatePO positionsAggregate, IPositionsAggregatePO otherAggregate)
        {
            return positionsAggregate != null
                                   && otherAggregate != null
                                   && positionsAggregate.MarketId == otherAggregate.MarketId
                                   && positionsAggregate.MarketName == otherAggregate.MarketName;
        }
    }
}
