/*
 * Reacts to each ContractChangedMessage by telling the trade ticket view model, passed in through
 * the constructor, that its PlaceTransactionCommand property has changed, so anything bound to
 * that command reads it again.
 */
using FenvaRex.Mobile.Core.Messenger.Messages.User;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Trade
{
    public class ContractChangedTradeTicketObserver : MessageObserver<ContractChangedMessage>
    {
        private readonly ITradeTicketViewModelBase _tradeTicketBaseViewModel;

        public ContractChangedTradeTicketObserver(ITradeTicketViewModelBase tradeTicketBaseViewModel)
            : base(false)
        {
            _tradeTicketBaseViewModel = tradeTicketBaseViewModel;
        }

        protected override async Task OnMessageArrived(ContractChangedMessage messageToHandle)
        {
            // nameof on the member access yields only the plain name "PlaceTransactionCommand",
            // which is the property name the view model raises PropertyChanged for.
            await _tradeTicketBaseViewModel.RaisePropertyChanged(nameof(_tradeTicketBaseViewModel.PlaceTransactionCommand));
        }
    }
}
