/*
 * Keeps a busy flag in step with async operations: each start message adds one to a counter, each
 * end message removes one, and the handler is busy while the count is above zero. Only messages
 * whose BusyHandlerType the handler is an instance of are counted.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Messenger.Messages.Base;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Messenger.Observers.ViewModels;

public class BusyOnLongRunningAsyncOperation : MessageObserver<RunningAsyncOperationMessage>, IMessageObserver
{
    private readonly IBusyHandler _busyHandler;
    private int _runningOperations;

    public BusyOnLongRunningAsyncOperation(IBusyHandler busyHandler) : base(true)
    {
        _busyHandler = busyHandler;
    }

    public new bool ShouldStopOnDisappearing { get; set; } = true;

    public new bool ShouldStopOnDestroy { get; set; } = true;

    public override bool ShouldHandleMessage(RunningAsyncOperationMessage message) =>
        message.BusyHandlerType is not null && message.BusyHandlerType.IsInstanceOfType(_busyHandler);

    public override void Stop()
    {
        base.Stop();
        _runningOperations = 0;
        _busyHandler.IsBusy = false;
    }

    protected override Task OnMessageArrived(RunningAsyncOperationMessage messageToHandle)
    {
        // Clamped at zero, so an extra end message, e.g. after Stop reset the count, cannot leave
        // it negative: 1 start and 2 ends give 0, not -1.
        _runningOperations = messageToHandle.IsRunning ? _runningOperations + 1 : System.Math.Max(0, _runningOperations - 1);
        _busyHandler.IsBusy = _runningOperations > 0;

        return Task.CompletedTask;
    }
}
