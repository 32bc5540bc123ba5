using FenvaRex.Mobile.Core.Enums;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages;

/// <summary>The app went to the background or came back to the foreground (published by the host).</summary>
public class ApplicationStateChangedMessage : MvxMessage
{
    public ApplicationStateChangedMessage(object sender, ApplicationState state) : base(sender)
    {
        State = state;
    }

    public ApplicationState State { get; }
}
