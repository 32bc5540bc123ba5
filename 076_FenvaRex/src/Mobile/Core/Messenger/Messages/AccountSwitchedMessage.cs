/*
 * Messenger message with no payload, raised by a sender to signal an account switch.
 */
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages;

public class AccountSwitchedMessage : MvxMessage
{
    public AccountSwitchedMessage(object sender) : base(sender)
    {
    }
}
