/*
 * Observer that turns each ConnectionChangedMessage into a synchronous OnConnectionRestored or
 * OnConnectionLost call on its receiver, then completes at once.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Base;

namespace FenvaRex.Mobile.Core.Messenger.Observers;

public class ConnectionChangedMessageObserver : MessageObserver<ConnectionChangedMessage>
{
    private readonly IConnectionChangedReceiver _receiver;

    public ConnectionChangedMessageObserver(IConnectionChangedReceiver receiver) : base(true)
    {
        _receiver = receiver;
    }

    protected override Task OnMessageArrived(ConnectionChangedMessage messageToHandle)
    {
        if (messageToHandle.IsConnected)
        {
            _receiver.OnConnectionRestored();
        }
        else
        {
            _receiver.OnConnectionLost();
        }

        // The receiver callbacks run before this line, so an exception from them is thrown
        // straight to the caller instead of being carried by a task.
        return Task.CompletedTask;
    }
}
