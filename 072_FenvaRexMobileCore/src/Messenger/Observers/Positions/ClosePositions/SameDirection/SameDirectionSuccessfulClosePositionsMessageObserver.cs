/*
 * Supplies the same-direction specifics to the shared successful-close flow. Whether the success
 * text is singular or plural depends on how many positions or orders were closed. Analytics use
 * the message's own position direction.
 */
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.Base;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.SameDirection
{
    public class SameDirectionSuccessfulClosePositionsMessageObserver : SuccessfulClosePositionsMessageObserverBase<PositionsCloseResponseMessage>
    {
        public SameDirectionSuccessfulClosePositionsMessageObserver(
            IMvxCommand closeCommand, 
            ILocalizationProvider localizationProvider,
            IAnalyticsService analyticsService) 
            : base(closeCommand, localizationProvider, analyticsService)
        {
        }

        protected override string GetSnackbarMessage(PositionsCloseResponseMessage message)
        {
            // The text is singular only when neither the position ids nor the orders number more
            // than one. A null list compares as not greater than 1. For example, 1 position with 3
            // orders gives the plural.
            return !(message.PositionIds?.Count > 1) && !(message.TradeOrderResponse?.Orders?.Count > 1)
                ? LocalizationProvider["PositionClosedSuccessfully"] 
                : LocalizationProvider["PositionsClosedSuccessfully"];
        }

        protected override void TrackSuccessfulClose(PositionsCloseResponseMessage messageToHandle)
        {
            TrackSuccessfulClose(
                messageToHandle.Market,
                messageToHandle.TradeOrderResponse,
                messageToHandle.PositionDirection);
        }
    }
}
