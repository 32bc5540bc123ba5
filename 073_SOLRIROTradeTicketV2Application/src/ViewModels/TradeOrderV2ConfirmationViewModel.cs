/*
 * Confirmation screen for a trade-ticket order. Prepare stores the submit delegate and the market
 * and sets the initial label text. While the view is attached, a crypto market's price stream
 * updates the market, and each tick recalculates the crypto order summary shown on screen. On the
 * first resume the screen triggers the notification-confirmation prompt once. Submit runs the
 * stored delegate through a guarded action, maps the outcome to a navigation result and closes the
 * screen. ZeroHashDisclosureViewModel fills a disclosure format string with theme values.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.PushNotifications;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Schemes.WebViews;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.TradeTicket.Shared.Actions;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.NavigationResults;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Services;
using SOLRIRO.TradeTicketV2.Application.ViewModels.Base;
using SOLRIRO.TradeTicketV2.Application.ViewModels.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ViewModels
{
    public class TradeOrderV2ConfirmationViewModel : TradeOrderV2ConfirmationViewModelBase<ITradeOrderV2ConfirmationViewModelParams>, ITradeOrderV2ConfirmationViewModel
    {
        private readonly ICalculateCryptoOrderSummaryAction _calculateOrderSummaryAction;

        private readonly ITradeOrderV2ConfirmationSubmitAction _tradeOrderV2ConfirmationSubmitAction;

        private readonly TradeAndOrderNotificationConfirmationTriggerAction
            _tradeAndOrderNotificationConfirmationTriggerAction;
        
        private readonly IMarketPriceObserver _marketPriceObserver;

        /// <summary>
        /// Set from the navigation parameter in Prepare and run only by ExecuteSubmitCommand
        /// through the guarded submit action.
        /// </summary>
        private Func<Task<IPlaceOrderV2Response>> _onSubmitAction;
        
        /// <summary>
        /// Per-instance flag, so the prompt fires once even if the view resumes many times.
        /// </summary>
        private bool _notificationConfirmationShown = false;

        private IDisposable _marketPriceSubscription;

        private IMarket? _market;

        private string? _turnOffConfirmationLabelText;

        public TradeOrderV2ConfirmationViewModel(ITradeConfirmationV2LocalizedService? tradeConfirmationLocalizedService,
            ITradeOrderV2ConfirmationSubmitAction? tradeOrderV2ConfirmationSubmitAction,
            ICalculateCryptoOrderSummaryAction? calculateOrderSummaryAction,
            TradeAndOrderNotificationConfirmationTriggerAction? tradeAndOrderNotificationConfirmationTriggerAction,
            IMarketPriceObserver marketPriceObserver) : base(tradeConfirmationLocalizedService)
        {
            _tradeOrderV2ConfirmationSubmitAction = tradeOrderV2ConfirmationSubmitAction;
            _tradeAndOrderNotificationConfirmationTriggerAction = tradeAndOrderNotificationConfirmationTriggerAction;
            _marketPriceObserver = marketPriceObserver;
            _calculateOrderSummaryAction = calculateOrderSummaryAction.AttachActionSource(ActionSource.TradeV2Presenter);
        }

        public IMarket? Market
        {
            get => _market;
            private set
            {
                if (Equals(_market, value))
                {
                    return;
                }
                _market = value;
                RaisePropertyChanged(() => Market);
            }
        }

        public string? TurnOffConfirmationLabelText
        {
            get => _turnOffConfirmationLabelText;
            private set
            {
                if (string.Equals(_turnOffConfirmationLabelText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _turnOffConfirmationLabelText = value;
                RaisePropertyChanged(() => TurnOffConfirmationLabelText);
            }
        }

        /// <summary>
        /// Re-evaluated on each read. It is null when the summary passed in is not the crypto kind,
        /// and then price ticks only update the market.
        /// </summary>
        private ICryptoOrderSummaryV2PO? _cryptoOrderSummaryV2PO =>
            NavigationParameter.OrderSummaryPO as ICryptoOrderSummaryV2PO;

        public override void Prepare(ITradeOrderV2ConfirmationViewModelParams parameter)
        {
            base.Prepare(parameter);

            _onSubmitAction = parameter.OnSubmitAction;
            Market = parameter.Market;

            SetInitialValueForTheConfirmationLabelText();
        }

        public override void OnAttachEvents()
        {
            base.OnAttachEvents();

            if (Market.IsCryptoMarket())
            {
                // Each price emitted for this market id is handled by OnMarketPriceChanged until
                // OnDetachEvents disposes the subscription.
                _marketPriceSubscription =
                    _marketPriceObserver.GetMarketPriceObservable(Market.Id).Subscribe(OnMarketPriceChanged);
            }
        }

        public override void OnDetachEvents()
        {
            base.OnDetachEvents();

            // Null-conditional because non-crypto markets never create a subscription.
            _marketPriceSubscription?.Dispose();
        }

        public override void ViewResume()
        {
            base.ViewResume();
            
            // Not awaited, so resuming the view is not held up by the prompt.
            ShowNotificationConfirmationIfRequired().FireAndForget();
        }

        protected override async Task<bool> ExecuteSubmitCommand()
        {
            ProcessingARequest = true;
            // Setting ProcessingARequest does not refresh command state, so Cancel is disabled
            // explicitly here while the submit is running.
            CancelCommand.RaiseCanExecuteChanged();

            if (Market.IsCryptoMarket())
            {
                // For crypto markets the label is reused to show progress while the order is sent.
                TurnOffConfirmationLabelText = LocalizationProvider["ProcessingTheOrder"];
            }

            var result = await _tradeOrderV2ConfirmationSubmitAction.ExecuteGuarded(_onSubmitAction);

            // A null response or a FatalError both become FatalError. Any other outcome, for
            // example Cancel, is passed through together with the response.
            var navigationResult = result == null || result.ExecutionResult == OrderV2ExecutionResult.FatalError
                ? new TradeOrderV2ConfirmationResult(result, OrderV2ExecutionResult.FatalError)
                : new TradeOrderV2ConfirmationResult(result, result.ExecutionResult);

            // ProcessingARequest is not reset afterwards, because the screen closes here.
            await NavigationService.Close<ITradeOrderV2ConfirmationViewModelParams,
                ITradeOrderV2ConfirmationResult>(this, navigationResult);

            return true;
        }

        protected override FormattedText GetInfoFormattedText()
        {
            string resourceText;

            // For example, a Market order with quantity type Asset uses the market label, and a
            // Market order with any other quantity type uses the value label. Every other
            // transaction type uses the stop/limit/RFQ label.
            if (NavigationParameter.TransactionType == TransactionTypeV2.Market)
            {
                resourceText = NavigationParameter.QuantityType == MarketOrderQuantityType.Asset
                    ? LocalizationProvider["TradeTicketV2MarketConfirmationLabel"]
                    : LocalizationProvider["TradeTicketV2MarketValueConfirmationLabel"];
            }
            else
            {
                resourceText = LocalizationProvider["TradeTicketV2StopLimitRfqConfirmationLabel"];
            }

            // Assigned on the shared service before the styled texts are built from the resource
            // text.
            TradeConfirmationLocalizedService.Price = NavigationParameter.Price;

            return new FormattedText(TradeConfirmationLocalizedService
                .GetStyledTextsOfResourceText(resourceText, NavigationParameter)
                .ToArray());
        }

        private void SetInitialValueForTheConfirmationLabelText()
        {
            TurnOffConfirmationLabelText = LocalizationProvider["TradeConfirmationOffMessage"];
        }

        /// <summary>
        /// async void because it is the Subscribe callback. Each tick starts its own recalculation
        /// without waiting for earlier ones.
        /// </summary>
        private async void OnMarketPriceChanged(MarketPrice marketPrice)
        {
           // The market is updated in place first, so the recalculation below sees the new price.
           Market.UpdateMarketPrice(marketPrice);

           if (_cryptoOrderSummaryV2PO == null)
           {
               return;
           }

           // Quantity.Value throws InvalidOperationException if the navigation parameter has no
           // quantity.
           var parameter = new CalculateCryptoOrderSummaryV2ActionParameter(Market, Direction,
               NavigationParameter.Quantity.Value, NavigationParameter.QuantityType);

           var orderSummary = await _calculateOrderSummaryAction.ExecuteGuarded(parameter);

           // A failed or empty calculation leaves the previous summary on screen.
           if (orderSummary == null)
           {
               return;
           }

           _cryptoOrderSummaryV2PO.UpdateValue(orderSummary, Market.QuantityDecimalPlaces);
        }

        private async Task ShowNotificationConfirmationIfRequired()
        {
            // The flag is set before the await, so a resume that happens during the prompt does
            // not trigger it again.
            if (_notificationConfirmationShown)
            {
                return;
            }

            _notificationConfirmationShown = true;
            
            await _tradeAndOrderNotificationConfirmationTriggerAction.ExecuteGuarded(NotificationConfirmationSource
                .OrderConfirmation);
        }
    }

    [Title("Disclosures")]
    public class ZeroHashDisclosureViewModel : ViewModelBase<string>
    {
        private string _disclosureText;

        public string DisclosureText
        {
            get => _disclosureText;
            private set
            {
                if (string.Equals(_disclosureText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _disclosureText = value;
                RaisePropertyChanged(() => DisclosureText);
            }
        }

        public override void Prepare(string parameter)
        {
            base.Prepare(parameter);

            var webViewScheme = WebViewSchemes.ZeroHashFullDisclosure;
            // The parameter is a composite format string. Placeholder {0} receives the text size,
            // {1} the text colour as hex and {2} the background colour as hex.
            DisclosureText = string.Format(parameter, webViewScheme.TextSize,
                ThemeRepository[webViewScheme.TextColor].ToHexString(true),
                ThemeRepository[webViewScheme.BackgroundColor].ToHexString(true));
        }
    }
}
