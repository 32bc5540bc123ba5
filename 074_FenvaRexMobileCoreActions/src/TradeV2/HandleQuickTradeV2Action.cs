/*
 * Places a quick trade through the V2 placement action. A null or cancelled reply ends the call
 * quietly. A succeeded placement with an accepted order status triggers the success callback. Any
 * other reply leaves a localized error on the parameters' failure properties, so the caller sees
 * results only through those parameter objects, not a return value.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;
using OrderType = FenvaRex.Domain.Enums.OrderType;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Trade;
using FenvaRex.Mobile.Core.PresentationObjects.Trade;
using SOLRIRO.TradeTicketV2.Contracts.Actions.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.TradeV2
{
    public class HandleQuickTradeV2Action : GuardedAction<ITradeParameters>, IHandleQuickTradeV2Action
    {
        private readonly ILocalizationProvider _localizationProvider;
        private readonly IPlaceQuickTradeV2Action _placeQuickTradeV2Action;
        /// <summary>
        /// Holds the parameters of the latest Execute call; the success and failure branches read
        /// them through this field.
        /// </summary>
        private ITradeParameters _tradeParameters;

        public HandleQuickTradeV2Action(
            ILocalizationProvider localizationProvider,
            IPlaceQuickTradeV2Action placeQuickTradeV2Action)
        {
            _localizationProvider = localizationProvider;
            _placeQuickTradeV2Action = placeQuickTradeV2Action;
        }

        protected override async Task Execute(ITradeParameters parameter, CancellationToken cancellationToken = default)
        {
            _tradeParameters = parameter;
            var transaction = parameter.TransactionProperties;
            // Each placement gets a fresh Guid and the Trade transaction type. A null quantity is
            // sent as zero through GetValueOrDefault.
            var response = await _placeQuickTradeV2Action.ExecuteGuarded(
                new PlaceTradeV2ActionParams(Guid.NewGuid(), transaction.Market, transaction.Direction,
                    transaction.Quantity.GetValueOrDefault(), TransactionTypeV2.Trade),
                cancellationToken);

            // Neither callback nor error is set here, so a cancelled or absent reply leaves the
            // parameters untouched.
            if (response is null || response.ExecutionResult == OrderV2ExecutionResult.Cancelled)
            {
                return;
            }

            // Done trades read as the V2 tickets read them: an open position (cash equity), or open or filled (crypto).
            if (response.PlaceOrderResponse.PlaceOrderStatus == PlaceOrderStatus.Succeeded
                && response.OrderStatus is OrderStatus.OpenPosition or OrderStatus.Open or OrderStatus.PartialFill or OrderStatus.Filled)
            {
                // The V2 reply carries no V1 trade order; the confirmation reads the market, direction and quantity.
                await _tradeParameters.SuccessfulTransactionProperties.OnSuccessfulTransaction(new SuccessfulTransactionResponse(
                    null, transaction.Market, OrderType.Trade, response.Direction, false, _tradeParameters.State,
                    false, false, transaction.Quantity));
                return;
            }

            // This covers a failed placement and a succeeded one whose status is not one of the
            // four accepted above. The title comes from the "QuickTradeFailedTitle" localization
            // key and the message from the reply's reason.
            _tradeParameters.TransactionFailureProperties.TradeError = new TradeErrorPO(
                _localizationProvider["QuickTradeFailedTitle"], response.PlaceOrderResponse.Reason);
        }
    }
}
