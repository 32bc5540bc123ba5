/*
 * Chooses the failure text for same-direction closes in the shared unsuccessful-close flow and
 * forwards any extra observers to that base.
 */
using System.Linq;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.Base;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.FenvaRex.Common.Extensions;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.SameDirection
{
    public class SameDirectionUnsuccessfulClosePositionsMessageObserver : UnsuccessfulClosePositionsMessageObserverBase<PositionsCloseResponseMessage>
    {
        public SameDirectionUnsuccessfulClosePositionsMessageObserver(
            IMvxCommand closeCommand, 
            ILocalizationProvider localizationProvider,
            IAnalyticsService analyticsService,
            params MessageObserver<PositionsCloseResponseMessage>[] observers) 
            : base(closeCommand, localizationProvider, analyticsService, observers)
        {
            
        }

        protected override string GetSnackbarMessage(PositionsCloseResponseMessage message)
        {
            // Every step tolerates null, so a message without a response or orders falls through
            // to the plural text.
            var orderDetails = message?.TradeOrderResponse?.Orders;
            var firstOrderDetail = orderDetails?.FirstOrDefault();
            var statusReasonTranslated = firstOrderDetail?.StatusReasonTranslated;
            
            // A non-empty translated status reason from the first order is returned as is, ahead
            // of the generic texts.
            if (!statusReasonTranslated.IsNullOrEmpty())
                return statusReasonTranslated;
            
            var amountOfOrderDetails = orderDetails?.Count;
            // Exactly one order gives the singular text. Zero, several or an unknown (null) count
            // all give PositionsClosedUnsuccessfully.
            if (amountOfOrderDetails == 1)
                return LocalizationProvider["PositionClosedUnsuccessfully"];

            return LocalizationProvider["PositionsClosedUnsuccessfully"];
        }
    }
}
