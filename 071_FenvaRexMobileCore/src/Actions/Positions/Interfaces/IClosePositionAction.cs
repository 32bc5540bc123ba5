/*
 * A result action that takes a market, sell and buy quantities with their position ids, and a
 * price adjustment, and returns a sequence of trade orders.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Positions.Interfaces
{
    public interface IClosePositionAction : IGuardedResultAction<IClosePositionAction.Parameter, IEnumerable<ITradeOrder>>
    {
        public record Parameter(
            IMarket Market,
            decimal SellPositionQuantity,
            long[] SellPositionIds,
            decimal BuyPositionQuantity,
            long[] BuyPositionIds,
            decimal AdjustPriceValue)
        {
            /// <summary>
            /// A shortcut that sets AdjustPriceValue to 0m and passes the other five values through
            /// unchanged.
            /// </summary>
            public static Parameter WithoutPriceAdjustment(
                IMarket market, decimal sellPositionQuantity, long[] sellPositionIds, decimal buyPositionQuantity, long[] buyPositionIds) =>
                new(market, sellPositionQuantity, sellPositionIds, buyPositionQuantity, buyPositionIds, 0m);
        }
    }
}
