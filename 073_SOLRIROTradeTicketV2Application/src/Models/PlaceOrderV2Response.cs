/*
 * Wraps a place-order response and an optional order change. Order details are read from the
 * change, with zero or default values when it is null, and the execution result comes from a
 * timeout flag and the response's status.
 */
using System;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace SOLRIRO.TradeTicketV2.Application.Models
{
    public class PlaceOrderV2Response : IPlaceOrderV2Response
    {
        private readonly OrderV2Change _orderChange;
        private readonly bool _isTimedOut;

        public IPlaceOrderResponse PlaceOrderResponse { get; }

        /// <summary>
        /// Null when no order change was supplied; the other change-based properties fall back to 0
        /// or default(T) instead.
        /// </summary>
        public OrderStatus? OrderStatus => _orderChange?.StatusId;

        public int OrderRejectionReasonId => _orderChange?.OrderReasonId ?? 0;

        public long OrderId => _orderChange?.OrderId ?? 0;

        public DateTime LastChangedDateTimeUtc => _orderChange?.LastChangedDateTimeUtc ?? default(DateTime);

        public Direction Direction => _orderChange?.OrderDirectionId ?? default(Direction);

        public decimal OriginalQuantity => _orderChange?.OriginalQuantity ?? 0;

        public decimal TriggerPrice => _orderChange?.TriggerPrice ?? 0;

        /// <summary>
        /// A timeout takes precedence over the response status, so a timed-out response reports
        /// Timeout even if it was rejected. Apart from that, only a Rejected place-order status
        /// gives Rejected, and every other status gives Accepted.
        /// </summary>
        public OrderV2ExecutionResult ExecutionResult => _isTimedOut 
            ? OrderV2ExecutionResult.Timeout 
            : PlaceOrderResponse.PlaceOrderStatus == PlaceOrderStatus.Rejected 
                ? OrderV2ExecutionResult.Rejected
                : OrderV2ExecutionResult.Accepted;

        public PlaceOrderV2Response(IPlaceOrderResponse placeOrderResponse, OrderV2Change orderChange, bool isTimedOut = false)
        {
            PlaceOrderResponse = placeOrderResponse;
            _orderChange = orderChange;
            _isTimedOut = isTimedOut;
        }
    }
}
