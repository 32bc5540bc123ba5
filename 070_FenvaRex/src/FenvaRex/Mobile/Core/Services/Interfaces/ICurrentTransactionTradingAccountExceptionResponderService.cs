/*
 * Registers failure-state objects as responders for the current transaction and gives access to
 * the last responder, which can be read or removed.
 */
using FenvaRex.Mobile.Core.Messenger.Messages.Trade.Base;
using FenvaRex.Mobile.Core.Property.Interfaces;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface ICurrentTransactionTradingAccountExceptionResponderService
    {
        void AddResponder(ITransactionFailureProperties transactionFailureProperties);

        ITransactionFailureProperties GetLastResponder();

        void RemoveLastResponder();
    }
}
