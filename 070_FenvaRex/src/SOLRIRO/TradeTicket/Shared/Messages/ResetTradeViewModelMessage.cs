/*
 * Broadcast asking the trade view model to reset itself.
 */
using MvvmCross.Plugin.Messenger;

namespace SOLRIRO.TradeTicket.Shared.Messages
{
    public class ResetTradeViewModelMessage : MvxMessage
    {
        public ResetTradeViewModelMessage(object sender) : base(sender)
        {
        }
    }
}
