/*
 * Base observer that acts as the fallback for close messages. It shows a failure snackbar and runs
 * the close command for any message that none of the supplied observers would handle.
 */
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using System.Linq;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.Base
{
    public abstract class UnsuccessfulClosePositionsMessageObserverBase<TMessage> : ClosePositionsMessageObserverBase<TMessage> where TMessage : MvxMessage, ICloseResponseMessageBase
    {
        private readonly MessageObserver<TMessage>[] _observers;

        public UnsuccessfulClosePositionsMessageObserverBase(
            IMvxCommand closeCommand,
            ILocalizationProvider localizationProvider,
            IAnalyticsService analyticsService,
            params MessageObserver<TMessage>[] observers) : base(closeCommand, localizationProvider, analyticsService)
        {
            _observers = observers;
        }

        public override bool ShouldHandleMessage(TMessage message)
        {
            // Does not check IsSuccessful itself; it only defers to the other observers. If no
            // observers are passed, params yields an empty array, Any returns false, and every
            // message is handled here.
            return !_observers.Any(observer => observer.ShouldHandleMessage(message));
        }

        protected override Task OnMessageArrived(TMessage messageToHandle)
        {
            ShowUnsuccessfulSnackbar(GetSnackbarMessage(messageToHandle));
            // Skipped when no close command was supplied. The work is synchronous, so an already
            // completed task is returned.
            CloseCommand?.Execute();

            return Task.CompletedTask;
        }

        protected abstract string GetSnackbarMessage(TMessage message);
    }
}
