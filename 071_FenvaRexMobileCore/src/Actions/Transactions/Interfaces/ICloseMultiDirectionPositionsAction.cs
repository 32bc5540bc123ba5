/*
 * A result action for closing both sides of a market's positions. It takes the market id, a quote,
 * sell and buy quantities with position ids, and a price adjustment, and returns a response
 * holding a sell order and a buy order.
 */
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Responses;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Interfaces
{
    public interface ICloseMultiDirectionPositionsAction : IGuardedResultAction<ICloseMultiDirectionPositionsAction.Parameter, MultiDirectionClosePositionResponse>
    {
        public record Parameter(
            MarketId MarketId,
            QuoteChange Quote,
            decimal SellPositionsQuantity,
            long[] SellPositionIds,
            decimal BuyPositionsQuantity,
            long[] BuyPositionIds,
            decimal AdjustPriceValue)
        {
            /// <summary>
            /// A shortcut that sets Quote to null and AdjustPriceValue to 0m.
            /// </summary>
            public static Parameter WithoutPriceAdjustment(
                MarketId marketId, decimal sellPositionsQuantity, long[] sellPositionIds, decimal buyPositionsQuantity, long[] buyPositionIds) =>
                new(marketId, null, sellPositionsQuantity, sellPositionIds, buyPositionsQuantity, buyPositionIds, 0m);
        }
    }
}
