using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Models
{
    public class OrderRequest : IOrderRequest
    {
        public OrderRequest(IMarket market, Direction direction, decimal quantity, decimal triggerPrice, OrderApplicability orderApplicability,
            DateTime? expiryDateTime, PositionMethod positionMethod, ILimitRequest limitRequest, IStopRequest stopRequest, MarketPrice marketPrice,
            string source, string orderReference, IStopRequest removeStopRequest)
        {
            Market = market;
            Direction = direction;
            Quantity = quantity;
            TriggerPrice = triggerPrice;
            OrderApplicability = orderApplicability;
            ExpiryDateTime = expiryDateTime;
            PositionMethod = positionMethod;
            LimitRequest = limitRequest;
            StopRequest = stopRequest;
            MarketPrice = marketPrice;
            Source = source;
            OrderReference = orderReference;
            RemoveStopRequest = removeStopRequest;
        }

        public IMarket Market { get; }

        public Direction Direction { get; }

        public decimal Quantity { get; }

        public decimal? TriggerPrice { get; }

        public OrderApplicability OrderApplicability { get; }

        public DateTime? ExpiryDateTime { get; }

        public PositionMethod PositionMethod { get; }

        public ILimitRequest LimitRequest { get; }

        public IStopRequest StopRequest { get; }

        public IStopRequest KnockoutRequest => null;

        public MarketPrice MarketPrice { get; }

        public string Source { get; }

        public string OrderReference { get; }

        public IStopRequest RemoveStopRequest { get; }
    }
}
