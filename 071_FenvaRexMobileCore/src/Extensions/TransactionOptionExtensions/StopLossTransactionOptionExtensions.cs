/*
 * Decides whether a stop-loss request is needed. The option must exist and be selected or marked
 * for removal, and then carry a value for its kind or an existing order id.
 */
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Extensions.TransactionOptionExtensions
{
    public static class StopLossTransactionOptionExtensions
    {
        public static bool ShouldCreateStopLossRequest(this IStopLossSelectableTransactionOption stopLossTransactionOption)
        {
            if (stopLossTransactionOption is null)
            {
                return false;
            }

            if (!stopLossTransactionOption.Selected && !stopLossTransactionOption.ToBeRemoved)
            {
                return false;
            }

            // A trailing stop ignores PointsValue and PriceValue, so one with only a price gives
            // false unless OrderId is set.
            if (stopLossTransactionOption.IsTrailingStop)
            {
                return stopLossTransactionOption.PointsForTrailingValue is not null || stopLossTransactionOption.OrderId is not null;
            }

            return stopLossTransactionOption.PointsValue is not null || stopLossTransactionOption.PriceValue is not null || stopLossTransactionOption.OrderId is not null;
        }
    }
}
