/*
 * Carries the outcome of an order cancel action, built either from the returned trade order or
 * from explicit flags.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Models.Orders
{
    public class CancelOrderActionResult
    {
        public CancelOrderActionResult(ITradeOrder tradeOrder)
        {
            TradeOrder = tradeOrder;
            // A null order counts as unsuccessful, and IsDialogCancelled stays false on this path.
            IsSuccessful = tradeOrder != null && tradeOrder.IsSuccessfullyCancelled;
        }

        public CancelOrderActionResult(bool isSuccessful, bool isDialogCancelled)
        {
            IsSuccessful = isSuccessful;
            IsDialogCancelled = isDialogCancelled;
        }

        public bool IsSuccessful { get; }
        public bool IsDialogCancelled { get; }
        public ITradeOrder TradeOrder { get; }
    }
}
