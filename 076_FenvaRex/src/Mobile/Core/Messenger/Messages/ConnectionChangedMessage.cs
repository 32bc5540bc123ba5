using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages;

/// <summary>The connection to the server was lost or is back.</summary>
public class ConnectionChangedMessage : MvxMessage
{
    public ConnectionChangedMessage(object sender, bool isConnected) : base(sender)
    {
        IsConnected = isConnected;
    }

    public bool IsConnected { get; }
}
