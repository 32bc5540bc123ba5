/*
 * Tracks the failure-properties holder of the transaction currently open. A single slot is kept
 * rather than a stack: adding overwrites it and removing clears it. The trading-account exception
 * handler reads this slot to choose where an error goes.
 */
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;

namespace SOLRIRO.TradeTicket.Shared.Services
{
    public class CurrentTransactionTradingAccountExceptionResponderService : ICurrentTransactionTradingAccountExceptionResponderService
    {
        private ITransactionFailureProperties _transactionFailureProperties;

        /// <summary>
        /// Replaces any earlier responder, so only the most recently added one receives errors.
        /// </summary>
        public void AddResponder(ITransactionFailureProperties transactionFailureProperties)
        {
            _transactionFailureProperties = transactionFailureProperties;
        }

        public ITransactionFailureProperties GetLastResponder()
        {
            return _transactionFailureProperties;
        }

        public void RemoveLastResponder()
        {
            _transactionFailureProperties = null;
        }
    }
}
