/*
 * Messenger message carrying a new ApplicationState; ApplicationStateChangedMessageObserver passes
 * that state to its receiver.
 */
using FenvaRex.Mobile.Core.Enums;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages;

public class ApplicationStateChangedMessage : MvxMessage
{
    public ApplicationStateChangedMessage(object sender, ApplicationState state) : base(sender)
    {
        State = state;
    }

    public ApplicationState State { get; }
}
