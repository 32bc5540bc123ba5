/*
 * When a reset message arrives, the injected trade view model's values are reset, but only if its
 * IsNfaUser flag is set. For any other user the message is received and ignored. The reset is
 * awaited, so the handler completes after ResetValues does.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Messenger.Messages.Trade;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using SOLRIRO.TradeTicket.Shared.Messages;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Trade
{
    public class ResetTradeViewModelObserver : MessageObserver<ResetTradeViewModelMessage>
    {
        private readonly ITradeViewModel _tradeViewModel;
        
        public ResetTradeViewModelObserver(ITradeViewModel tradeViewModel) : base(false)
        {
            _tradeViewModel = tradeViewModel;
        }

        protected override async Task OnMessageArrived(ResetTradeViewModelMessage messageToHandle)
        {
            if (_tradeViewModel.IsNfaUser)
            {
                await _tradeViewModel.ResetValues();
            }
        }
    }
}
