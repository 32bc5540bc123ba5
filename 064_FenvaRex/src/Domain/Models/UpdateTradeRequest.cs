/*
 * Pairs an order id with an ITradeRequest that holds the trade's new values.
 */
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class UpdateTradeRequest : IUpdateTradeRequest
    {
        public UpdateTradeRequest(ITradeRequest tradeRequest, int orderId)
        {
            TradeRequest = tradeRequest;
            OrderId = orderId;
        }

        public ITradeRequest TradeRequest { get; }

        public int OrderId { get; }

        /// <summary>
        /// Each property below delegates to TradeRequest on every read instead of copying at
        /// construction; with a null TradeRequest, the first such read throws
        /// NullReferenceException.
        /// </summary>
        public IMarket Market => TradeRequest.Market;

        public Direction Direction => TradeRequest.Direction;

        public decimal Quantity => TradeRequest.Quantity;

        public IStopRequest StopRequest => TradeRequest.StopRequest;

        public IStopRequest KnockoutRequest => TradeRequest.KnockoutRequest;

        public QuoteChange Quote => TradeRequest.Quote;
    }
}
