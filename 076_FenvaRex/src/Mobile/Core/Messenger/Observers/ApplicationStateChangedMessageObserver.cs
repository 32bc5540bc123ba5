/*
 * Observer that forwards each ApplicationStateChangedMessage's state to an
 * IApplicationStateChanged receiver and returns that call's task.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;

namespace FenvaRex.Mobile.Core.Messenger.Observers;

public class ApplicationStateChangedMessageObserver : MessageObserver<ApplicationStateChangedMessage>, IMessageObserver
{
    private readonly IApplicationStateChanged _receiver;

    public ApplicationStateChangedMessageObserver(IApplicationStateChanged receiver) : base(true)
    {
        _receiver = receiver;
    }

    /// <summary>
    /// The new keyword hides the base member: reads through a MessageObserver reference get the
    /// base value, not this init-only one.
    /// </summary>
    public new bool ShouldStopOnDisappearing { get; init; }

    protected override Task OnMessageArrived(ApplicationStateChangedMessage messageToHandle) =>
        _receiver.ApplicationStateChanged(messageToHandle.State);
}
