/*
 * Reacts to a same-direction close response that came back with a quote while a quote request is
 * outstanding. It runs the quote action with that quote and stores what the action returns as the
 * current trade error. Both property objects must be present for it to do anything.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Property.Interfaces;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.SameDirection
{
    public class SameDirectionQuoteClosePositionTransactionObserver : MessageObserver<PositionsCloseResponseMessage>
    {
        private readonly ITransactionFailureProperties _transactionFailureProperties;
        private readonly IQuoteProperties _quoteProperties;

        public SameDirectionQuoteClosePositionTransactionObserver(
            ITransactionFailureProperties transactionFailureProperties,
            IQuoteProperties quoteProperties)
            : base(false)
        {
            _transactionFailureProperties = transactionFailureProperties;
            _quoteProperties = quoteProperties;
        }

        public override bool ShouldHandleMessage(PositionsCloseResponseMessage message)
        {
            // A missing message or dependency makes the observer decline here rather than fail
            // later in OnMessageArrived.
            if (message == null ||
                _transactionFailureProperties == null ||
                _quoteProperties == null)
            {
                return false;
            }

            return message.TradeOrderResponse?.Quote != null && _quoteProperties.IsRequestSent;
        }

        protected override async Task OnMessageArrived(PositionsCloseResponseMessage messageToHandle)
        {
            if (messageToHandle == null)
                return;
            
            var quote = messageToHandle.TradeOrderResponse.Quote;
            
            // The result overwrites TradeError on every handled message, so a later quote replaces
            // an earlier value.
            _transactionFailureProperties.TradeError = await _quoteProperties.RunQuoteAction.ExecuteGuarded(quote);
        }
    }
}
