/*
 * Immutable bundle of everything needed to place a trade: market, direction, quantity, position
 * method, limit, stop and knockout requests, auto-rollover flag, price adjustment, market price,
 * quote, source, order reference and a change-stop request. The constructor stores each argument
 * exactly as given, with no checks or null defaults, so a null argument reaches every reader
 * unchanged.
 */
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Models
{
    public class TradeRequest : ITradeRequest
    {
        /// <summary>
        /// Stop, knockout and change-stop arguments share the IStopRequest type, so swapping two of
        /// them at a call site still compiles; keep the parameter order in mind.
        /// </summary>
        public TradeRequest(IMarket market, Direction direction, decimal quantity, PositionMethod positionMethod, ILimitRequest limitRequest,
            IStopRequest stopRequest, IStopRequest knockoutRequest, bool isAutoRolloverSelected, decimal adjustPriceValue, MarketPrice marketPrice,
            QuoteChange quote, string source, string orderReference, IStopRequest changeStopRequest)
        {
            Market = market;
            Direction = direction;
            Quantity = quantity;
            PositionMethod = positionMethod;
            LimitRequest = limitRequest;
            StopRequest = stopRequest;
            KnockoutRequest = knockoutRequest;
            IsAutoRolloverSelected = isAutoRolloverSelected;
            AdjustPriceValue = adjustPriceValue;
            MarketPrice = marketPrice;
            Quote = quote;
            Source = source;
            OrderReference = orderReference;
            ChangeStopRequest = changeStopRequest;
        }

        public IMarket Market { get; }

        public Direction Direction { get; }

        public decimal Quantity { get; }

        public PositionMethod PositionMethod { get; }

        public ILimitRequest LimitRequest { get; }

        public IStopRequest StopRequest { get; }

        public IStopRequest KnockoutRequest { get; }

        public bool IsAutoRolloverSelected { get; }

        public decimal AdjustPriceValue { get; }

        public MarketPrice MarketPrice { get; }

        public QuoteChange Quote { get; }

        public string Source { get; }

        public string OrderReference { get; }

        public IStopRequest ChangeStopRequest { get; }
    }
}
