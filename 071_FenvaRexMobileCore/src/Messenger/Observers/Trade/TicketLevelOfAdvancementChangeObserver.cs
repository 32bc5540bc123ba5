/*
 * Keeps a transaction view model's IsAdvancedTicket flag in step with level-of-advancement change
 * messages, which are delivered on the main thread.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Messenger.Messages.Transaction;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Trade
{
    public class TicketLevelOfAdvancementChangeObserver : MessageObserver<TicketLevelOfAdvancementChangeMessage>
    {
        private readonly ITransactionViewModelBase _transactionViewModel;

        public TicketLevelOfAdvancementChangeObserver(ITransactionViewModelBase transactionViewModel) : base(true)
        {
            _transactionViewModel = transactionViewModel;
        }

        /// <summary>
        /// A message is handled only if its sender is the same instance the view model exposes as
        /// TradeTicket right now. The check is by reference, so messages from any other ticket
        /// object are ignored.
        /// </summary>
        public override bool ShouldHandleMessage(TicketLevelOfAdvancementChangeMessage message) =>
            ReferenceEquals(message.Sender, _transactionViewModel.TradeTicket);

        protected override Task OnMessageArrived(TicketLevelOfAdvancementChangeMessage messageToHandle)
        {
            // The flag is set synchronously, so a task that has already completed is returned.
            _transactionViewModel.IsAdvancedTicket = messageToHandle.Advanced;
            return Task.CompletedTask;
        }
    }
}
