/*
 * Messenger message for the outcome of closing positions, with an optional trade order, the
 * position direction, the market and the affected position ids. All of its flags are derived from
 * the stored order on each read.
 */
using FenvaRex.Mobile.Core.Messenger.Messages.Trade.Base;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions.OrderStatusReasonExtensions;
using FenvaRex.Domain.Models.Interfaces;
using MvvmCross.Plugin.Messenger;
using System.Collections.Generic;
using System.Linq;

namespace FenvaRex.Mobile.Core.Messenger.Messages.Positions
{
    public class PositionsCloseResponseMessage : MvxMessage, ITradeOrderMessage, ICloseResponseMessageBase
    {
        public PositionsCloseResponseMessage(object sender, IMarket market, ITradeOrder? tradeOrder = null,
            Direction? positionDirection = null, IList<long>? positionIds = null) : base(sender)
        {
            TradeOrderResponse = tradeOrder;
            // When no direction is given, PositionDirection keeps the default value of the
            // Direction enum.
            if (positionDirection.HasValue)
            {
                PositionDirection = positionDirection.Value;
            }

            Market = market;
            PositionIds = positionIds;
        }

        public ITradeOrder? TradeOrderResponse { get; }

        public Direction PositionDirection { get; }

        public IMarket Market { get; }

        public IList<long>? PositionIds { get; }

        public bool IsSuccessful => TradeOrderResponse != null && TradeOrderResponse.IsSuccessfullyClosed;

        /// <summary>
        /// True only when the order carries a quote and at least one position id is present. A null
        /// id list counts as empty.
        /// </summary>
        public bool IsQuoteRequested => TradeOrderResponse?.Quote != null && (PositionIds?.Any() ?? false);

        /// <summary>
        /// Checks only the first order's status reason. A null order, a missing order list or an
        /// empty list gives false.
        /// </summary>
        public bool IsDealerApprovalNeeded =>
            TradeOrderResponse?.Orders?.FirstOrDefault()?.StatusReason.Indicates(OrderStatusReasonCode.DealerToReview) ?? false;
    }
}
