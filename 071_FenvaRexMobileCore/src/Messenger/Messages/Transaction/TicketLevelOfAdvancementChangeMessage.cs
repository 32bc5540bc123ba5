/*
 * Messenger message carrying one flag, Advanced. Its constructor only accepts a trade ticket view
 * model as the sender.
 */
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages.Transaction
{
    public class TicketLevelOfAdvancementChangeMessage : MvxMessage
    {
        public bool Advanced { get; }

        public TicketLevelOfAdvancementChangeMessage(ITradeTicketViewModelBase sender, bool advanced) : base(sender)
        {
            Advanced = advanced;
        }
    }
}
