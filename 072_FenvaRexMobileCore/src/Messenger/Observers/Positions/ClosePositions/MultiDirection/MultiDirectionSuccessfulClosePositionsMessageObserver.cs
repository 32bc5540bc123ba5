/*
 * Supplies the multi-direction specifics to the shared successful-close flow. The success text is
 * always the plural PositionsClosedSuccessfully, and analytics are recorded for both sides of the
 * response.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.Base;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.MultiDirection
{
    public class MultiDirectionSuccessfulClosePositionsMessageObserver : SuccessfulClosePositionsMessageObserverBase<MultiDirectionPositionCloseResponseMessage>
    {
        public MultiDirectionSuccessfulClosePositionsMessageObserver(
            IMvxCommand closeCommand, 
            ILocalizationProvider localizationProvider,
            IAnalyticsService analyticsService) 
            : base(closeCommand, localizationProvider, analyticsService)
        {
        }

        protected override string GetSnackbarMessage(MultiDirectionPositionCloseResponseMessage message)
        {
            return LocalizationProvider["PositionsClosedSuccessfully"];
        }

        protected override void TrackSuccessfulClose(MultiDirectionPositionCloseResponseMessage messageToHandle)
        {
            // The sell order is tracked before the buy order. Each is tagged with a fixed
            // direction rather than one carried by the message, and every action on either side
            // yields one analytics event.
            TrackSuccessfulClose(
                messageToHandle.Market,
                messageToHandle.SellTradeOrder,
                Direction.Sell);

            TrackSuccessfulClose(
                messageToHandle.Market,
                messageToHandle.BuyTradeOrder,
                Direction.Buy);
        }
    }
}
