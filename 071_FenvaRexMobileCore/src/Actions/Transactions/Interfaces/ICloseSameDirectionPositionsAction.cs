/*
 * A result action for closing positions on one side. It takes the market id, a quote, the close
 * and order directions, position ids, an optional quantity and a price adjustment.
 */
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Responses;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Interfaces
{
    public interface ICloseSameDirectionPositionsAction : IGuardedResultAction<ICloseSameDirectionPositionsAction.Parameter, SameDirectionClosePositionResponse>
    {
        public record Parameter(
            MarketId MarketId,
            QuoteChange Quote,
            Direction CloseOrderDirection,
            long[] PositionIds,
            decimal? Quantity,
            decimal AdjustPriceValue,
            Direction OrderDirection)
        {
            /// <summary>
            /// Sets Quote to null and AdjustPriceValue to 0m. Its quantity is not nullable, so the
            /// record built here always carries a quantity.
            /// </summary>
            public static Parameter WithoutPriceAdjustment(
                MarketId marketId, Direction closeOrderDirection, long[] positionIds, decimal quantity, Direction orderDirection) =>
                new(marketId, null, closeOrderDirection, positionIds, quantity, 0m, orderDirection);
        }
    }
}
