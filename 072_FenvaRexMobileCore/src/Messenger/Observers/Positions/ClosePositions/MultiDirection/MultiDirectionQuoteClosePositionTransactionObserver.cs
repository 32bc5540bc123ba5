/*
 * Treats a multi-direction close response as failed whenever either the buy or the sell trade
 * order carries a quote. It shows the unsuccessful-close snackbar, runs the close command if one
 * was given, and finishes synchronously.
 */
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.Base;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.MultiDirection
{
    public class MultiDirectionQuoteClosePositionTransactionObserver : ClosePositionsMessageObserverBase<MultiDirectionPositionCloseResponseMessage>
    {
        public MultiDirectionQuoteClosePositionTransactionObserver(
            IMvxCommand closeCommand, 
            ILocalizationProvider localizationProvider,
            IAnalyticsService analyticsService) 
            : base(closeCommand, localizationProvider, analyticsService)
        {
        }

        public override bool ShouldHandleMessage(MultiDirectionPositionCloseResponseMessage message)
        {
            // Buy and sell are checked together, so a quote on one side is enough. For example, a
            // buy without a quote and a sell with one still matches.
            return new [] { message.BuyTradeOrder, message.SellTradeOrder }.Any(x => x.Quote != null);
        }

        protected override Task OnMessageArrived(MultiDirectionPositionCloseResponseMessage messageToHandle)
        {
            ShowUnsuccessfulSnackbar(LocalizationProvider["PositionsClosedUnsuccessfully"]);
            CloseCommand?.Execute();

            return Task.CompletedTask;
        }
    }
}
