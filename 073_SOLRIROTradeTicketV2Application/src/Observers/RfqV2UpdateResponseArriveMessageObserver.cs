/*
 * Listens for RFQ update messages and forwards each message's order change and rejection flag to
 * the RFQ confirmation view model it was built with. The forwarding call runs synchronously, and
 * an already completed task is returned.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using SOLRIRO.TradeTicketV2.Application.Messages;
using SOLRIRO.TradeTicketV2.Application.ViewModels.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Observers
{
    public class RfqV2UpdateResponseArriveMessageObserver : MessageObserver<RfqV2UpdateResponseArriveMessage>
    {
        private readonly IRfqOrderV2ConfirmationViewModel _viewModel;

        public RfqV2UpdateResponseArriveMessageObserver(IRfqOrderV2ConfirmationViewModel viewModel) : base(false)
        {
            _viewModel = viewModel;
        }

        protected override Task OnMessageArrived(RfqV2UpdateResponseArriveMessage messageToHandle)
        {
            _viewModel.OnRfqUpdateArrived(messageToHandle.Change, messageToHandle.RequestIsRejected);
            return Task.CompletedTask;
        }
    }
}
