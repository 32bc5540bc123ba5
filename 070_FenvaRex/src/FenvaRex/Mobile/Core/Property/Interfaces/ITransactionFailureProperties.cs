/*
 * Failure state for a transaction: a settable trade error, a read-only failure flag, and a way to
 * cancel the failed attempt.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;

namespace FenvaRex.Mobile.Core.Property.Interfaces
{
    public interface ITransactionFailureProperties
    {
        ITradeErrorPO TradeError { get; set; }
        bool HasTransactionFailed { get; }
        void CancelFailedTransaction();
    }
}
