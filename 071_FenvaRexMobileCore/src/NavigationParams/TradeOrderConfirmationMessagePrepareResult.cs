/*
 * Wraps the single bool answer from the trade order confirmation message, passed back through the
 * params' OnResult callback.
 */
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    public class TradeOrderConfirmationMessagePrepareResult : ITradeOrderConfirmationMessagePrepareResult
    {
        public TradeOrderConfirmationMessagePrepareResult(bool result)
        {
            Result = result;
        }

        public bool Result { get; set; }
    }
}
