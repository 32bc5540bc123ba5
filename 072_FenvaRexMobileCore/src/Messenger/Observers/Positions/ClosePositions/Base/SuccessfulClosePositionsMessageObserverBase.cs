/*
 * Base observer for close messages that report success. It accepts a message only when
 * IsSuccessful is true. It then records analytics, shows a success snackbar with text supplied by
 * the subclass, and runs the close command.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.Base
{
    public abstract class SuccessfulClosePositionsMessageObserverBase<TMessage> : ClosePositionsMessageObserverBase<TMessage> where TMessage : MvxMessage, ICloseResponseMessageBase
    {
        public SuccessfulClosePositionsMessageObserverBase(IMvxCommand closeCommand, ILocalizationProvider localizationProvider, IAnalyticsService analyticsService) : base(closeCommand, localizationProvider, analyticsService)
        {
        }

        public override bool ShouldHandleMessage(TMessage message)
        {
            return message.IsSuccessful;
        }

        protected override Task OnMessageArrived(TMessage messageToHandle)
        {
            // Tracking runs first, before the snackbar and the close command.
            TrackSuccessfulClose(messageToHandle);

            ShowSuccessfulSnackbar(GetSnackbarMessage(messageToHandle));
            // Skipped when no close command was supplied.
            CloseCommand?.Execute();

            // All the work above is synchronous, so an already completed task is returned.
            return Task.CompletedTask;
        }

        protected abstract string GetSnackbarMessage(TMessage message);

        protected abstract void TrackSuccessfulClose(TMessage messageToHandle);
    }
}
