/*
 * Supplies the failure text for multi-direction closes to the shared unsuccessful-close flow and
 * passes any extra observers straight to that base.
 */
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.Base;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.MultiDirection
{
    public class MultiDirectionUnsuccessfulClosePositionsMessageObserver : UnsuccessfulClosePositionsMessageObserverBase<MultiDirectionPositionCloseResponseMessage>
    {
        public MultiDirectionUnsuccessfulClosePositionsMessageObserver(
            IMvxCommand closeCommand,
            ILocalizationProvider localizationProvider,
            IAnalyticsService analyticsService, 
            params MessageObserver<MultiDirectionPositionCloseResponseMessage>[] observers) 
            : base(closeCommand, localizationProvider, analyticsService, observers)
        {
        }

        protected override string GetSnackbarMessage(MultiDirectionPositionCloseResponseMessage message)
        {
            // Both sides are always involved here, so the plural PositionsClosedUnsuccessfully
            // text is used no matter how many orders the response holds.
            return LocalizationProvider["PositionsClosedUnsuccessfully"];
        }
    }
}
