/*
 * Shared groundwork for observers that react to close-position responses. Each subclass decides in
 * OnMessageArrived whether a close worked. It then calls TrackSuccessfulClose to send one
 * analytics event per order action, and ShowSuccessfulSnackbar or ShowUnsuccessfulSnackbar to
 * publish a snackbar over the messenger inherited from MessageObserver. Both snackbar helpers end
 * in the same private ShowSnackbar, so they differ only in the text the caller passes in.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.Localytics;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.FenvaRex.Common.Exceptions;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.Base
{
    public abstract class ClosePositionsMessageObserverBase<TMessage> : MessageObserver<TMessage> 
        where TMessage : MvxMessage, ICloseResponseMessageBase
    {
        protected readonly IMvxCommand CloseCommand;
        protected readonly ILocalizationProvider LocalizationProvider;
        private readonly IAnalyticsService _analyticsService;

        protected ClosePositionsMessageObserverBase(
            IMvxCommand closeCommand, 
            ILocalizationProvider localizationProvider,
            IAnalyticsService analyticsService) 
            : base(false)
        {
            CloseCommand = closeCommand;
            // Only the localization provider is checked here, because subclasses read it for every
            // snackbar text. Subclasses invoke CloseCommand with ?., so it may be null.
            LocalizationProvider = localizationProvider ?? throw CiException<ArgumentNullException>.WithParameterName(nameof(localizationProvider));
            _analyticsService = analyticsService;
        }

        protected void ShowSuccessfulSnackbar(string message)
        {
            ShowSnackbar(message);
        }

        protected void ShowUnsuccessfulSnackbar(string message)
        {
            ShowSnackbar(message);
        }

        protected void TrackSuccessfulClose(IMarket market, ITradeOrder tradeOrder, Direction positionDirection)
        {
            foreach (var orderAction in tradeOrder.Actions)
            {
                // Each action's ProfitAndLoss decides the outcome. For example, 12.5 becomes Win,
                // while 0 or -3 becomes Loss, so a break-even close is reported as a loss.
                _analyticsService.TrackPositionClosedPartial(
                    positionDirection,
                    market.MarketUnderlyingTypeName,
                    market.Name,
                    orderAction.ProfitAndLoss > 0 ? RealisedProfitAndLossType.Win : RealisedProfitAndLossType.Loss);
            }
        }
        
        private void ShowSnackbar(string message)
        {
            // Every snackbar from these observers shares the key PositionHasBeenUpdated and
            // expires after five seconds.
            var payload = new SnackbarPayload
            {
                Message = message,
                Key = "PositionHasBeenUpdated",
                ExpiresIn = TimeSpan.FromSeconds(5),
                SnackbarTappedCommand = new MvxAsyncCommand(() =>
                {
                    // Tapping the snackbar publishes a hide request for that same key, which
                    // dismisses the snackbars shown under it.
                    Messenger.Publish(SnackbarMessage.HideSnackbars(this, "PositionHasBeenUpdated"));
                    return Task.CompletedTask;
                })
            };

            Messenger.Publish(SnackbarMessage.ShowSnackbar(this, payload));
        }

        protected abstract override Task OnMessageArrived(TMessage messageToHandle);
    }
}
