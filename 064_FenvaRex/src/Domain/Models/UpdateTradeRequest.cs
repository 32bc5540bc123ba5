using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    /// <summary>The trade request of an open position (OrderId) whose stop and limit orders change.</summary>
    public class UpdateTradeRequest : IUpdateTradeRequest
    {
        public UpdateTradeRequest(ITradeRequest tradeRequest, int orderId)
        {
            TradeRequest = tradeRequest;
            OrderId = orderId;
        }

        public ITradeRequest TradeRequest { get; }

        public int OrderId { get; }

        public IMarket Market => TradeRequest.Market;

        public Direction Direction => TradeRequest.Direction;

        public decimal Quantity => TradeRequest.Quantity;

        public IStopRequest StopRequest => TradeRequest.StopRequest;

        public IStopRequest KnockoutRequest => TradeRequest.KnockoutRequest;

        public QuoteChange Quote => TradeRequest.Quote;
    }
}
