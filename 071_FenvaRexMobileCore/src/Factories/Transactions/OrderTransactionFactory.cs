/*
 * Builds order requests and edit-order update requests from order form properties.
 * CreateOrderRequest returns null when quantity or order price is missing. Otherwise it reads the
 * market's price and quantity precision and asks the stop-limit factory for optional stop, limit
 * and remove-stop requests. It then picks the position method, applicability and expiry, and hands
 * everything to the order request factory. CreateUpdateOrderRequest runs the same path with an
 * edit view model and wraps the result with the order id.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Extensions.TransactionOptionExtensions;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Factories.Transactions
{
    [ManualIoCRegistration]
    public class OrderTransactionFactory : IOrderTransactionFactory
    {
        private readonly IOrderRequestFactory _orderRequestFactory;
        private readonly IStopLimitTransactionFactory _stopLimitTransactionFactory;

        public OrderTransactionFactory(IOrderRequestFactory orderRequestFactory, IStopLimitTransactionFactory stopLimitTransactionFactory)
        {
            _orderRequestFactory = orderRequestFactory;
            _stopLimitTransactionFactory = stopLimitTransactionFactory;
        }

        public IOrderRequest CreateOrderRequest(IOrderProperties orderRequestProperties, MarketPrice marketPrice, IOrderExpirationTypeOption orderExpirationTypeOption, 
            ITakeProfitSelectableTransactionOption takeProfitTransactionOption = null, IStopLossSelectableTransactionOption stopLossTransactionOption = null,
            IStopLossSelectableTransactionOption removeStopLossTransactionOption = null, ITransactionSourceProperties transactionSourceProperties = null)
        {
            // Either value missing means no request is built, so every caller must handle a null
            // result.
            if (orderRequestProperties.Quantity == null || orderRequestProperties.OrderPrice == null)
            {
                return null;
            }

            // The market supplies two precisions: price precision for the order price and
            // QuantityDecimalPlaces for the quantity, each passed to Truncate below.
            var pricePrecision = orderRequestProperties.Market.GetPricePrecision();
            var quantityPrecision = orderRequestProperties.Market.QuantityDecimalPlaces;

            // Each optional option becomes a request only when present and asking for one,
            // otherwise null. The remove-stop option goes through the same stop path as the
            // regular stop loss.
            var stopRequest = TryCreateStopRequest(stopLossTransactionOption);
            var limitRequest = TryCreateLimitRequest(takeProfitTransactionOption);
            var removeStopRequest = TryCreateStopRequest(removeStopLossTransactionOption);
            // Hedge is chosen only when the user selected it, otherwise FIFO.
            var positionMethod = orderRequestProperties.IsHedgeSelected ? PositionMethod.Hedge : PositionMethod.FIFO;
            // With no expiration option the order defaults to GoodTilCancelled.
            var orderApplicability = orderExpirationTypeOption?.ExpiryType ?? OrderApplicability.GoodTilCancelled;
            // A date is sent only for non-GoodTilCancelled orders, so an option set to
            // GoodTilCancelled with a date attached still sends null.
            var expirationDate = orderApplicability == OrderApplicability.GoodTilCancelled ? null : orderExpirationTypeOption?.ExpiryDateTimeUtc;

            return _orderRequestFactory.Create(
                orderRequestProperties.Market,
                orderRequestProperties.Direction,
                orderRequestProperties.Quantity.Value.Truncate(quantityPrecision),
                orderRequestProperties.OrderPrice.Value.Truncate(pricePrecision),
                orderApplicability,
                expirationDate,
                positionMethod,
                limitRequest,
                stopRequest,
                marketPrice,
                transactionSourceProperties?.Source,
                transactionSourceProperties?.OrderReference,
                removeStopRequest);
        }

        /// <summary>
        /// The edit view model serves as the order properties, so it supplies market, direction,
        /// quantity and price. No source properties are passed, so source and order reference stay
        /// null.
        /// </summary>
        public IUpdateOrderRequest CreateUpdateOrderRequest(IEditOrderViewModel editOrderViewModel, MarketPrice marketPrice)
        {
            var orderRequest = CreateOrderRequest(editOrderViewModel, marketPrice, editOrderViewModel.ExpirationTypeOption, editOrderViewModel.TakeProfitOption,
                editOrderViewModel.StopLossOption, editOrderViewModel.RemoveStopLossOption);
            // A null from CreateOrderRequest, such as a cleared price, yields a null update
            // request rather than one wrapped with the order id.
            if (orderRequest != null)
            {
                return _orderRequestFactory.Create(editOrderViewModel.OrderId, orderRequest);
            }
            return null;
        }

        /// <summary>
        /// Returns null when the option is absent or ShouldCreateStopLossRequest is false, so the
        /// order carries no stop request.
        /// </summary>
        private IStopRequest TryCreateStopRequest(IStopLossSelectableTransactionOption stopLossTransactionOption)
        {
            if (stopLossTransactionOption == null || !stopLossTransactionOption.ShouldCreateStopLossRequest())
            {
                return null;
            }

            return _stopLimitTransactionFactory.CreateStopRequest(stopLossTransactionOption);
        }

        /// <summary>
        /// Mirrors TryCreateStopRequest for take profit, gated by ShouldCreateTakeProfitRequest.
        /// </summary>
        private ILimitRequest TryCreateLimitRequest(ITakeProfitSelectableTransactionOption takeProfitTransactionOption)
        {
            if (takeProfitTransactionOption == null || !takeProfitTransactionOption.ShouldCreateTakeProfitRequest())
            {
                return null;
            }

            return _stopLimitTransactionFactory.CreateLimitRequest(takeProfitTransactionOption);
        }
    }
}
