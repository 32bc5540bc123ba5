/*
 * Messenger message reporting connectivity; ConnectionChangedMessageObserver turns IsConnected
 * into a restored or lost callback.
 */
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages;

public class ConnectionChangedMessage : MvxMessage
{
    public ConnectionChangedMessage(object sender, bool isConnected) : base(sender)
    {
        IsConnected = isConnected;
    }

    public bool IsConnected { get; }
}
