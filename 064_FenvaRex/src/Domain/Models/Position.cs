/*
 * Represents an open position with its attached stop and limit orders and its price, quantity and
 * book cost. GetCurrentPrice values the position at the side that would close it. UpdatePosition
 * merges partial refreshes, and the stop helpers use the same rules as Order's. OrderReference
 * falls back to the position reference. IsCloseable and IsPartiallyCloseable start true and are
 * changed only through their setters.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Factories;
using PositionMethod = FenvaRex.Domain.Enums.PositionMethod;

namespace FenvaRex.Domain.Models
{
    public class Position : IPosition
    {
        /// <summary>
        /// Used only to build a placeholder price with no value when the tick lacks the needed
        /// side.
        /// </summary>
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;

        public Position(
            IMarket market,
            OrderV2Type orderType,
            long orderId,
            IFormattedDecimal quantity,
            IFormattedDecimal underlyingPrice,
            IFormattedDecimal openPrice,
            Direction underlyingDirection,
            Direction orderDirection,
            DateTime createdAt,
            IOrder stopOrder,
            IOrder limitOrder,
            bool autoRollover,
            PositionMethod positionMethod,
            IFormattedDecimalFactory formattedDecimalFactory,
            string orderReference,
            string positionReference,
            decimal? knockoutLevel = null,
            IFormattedDecimal bookCost = null)
        {
            Market = market;
            Type = orderType;
            OrderId = orderId;
            Quantity = quantity;
            UnderlyingPrice = underlyingPrice;
            OpenPrice = openPrice;
            // Underlying and order directions are passed separately and may differ from the start.
            // Both stay settable afterwards.
            UnderlyingDirection = underlyingDirection;
            Direction = orderDirection;
            CreatedAt = createdAt;
            StopOrder = stopOrder;
            LimitOrder = limitOrder;
            AutoRollover = autoRollover;
            PositionMethod = positionMethod;
            _formattedDecimalFactory = formattedDecimalFactory;
            // An empty order reference falls back to the position reference: with "" and "P1",
            // OrderReference becomes "P1". If both are empty, the position reference value is
            // kept.
            OrderReference = string.IsNullOrEmpty(orderReference) ? positionReference : orderReference;
            KnockoutLevel = knockoutLevel;
            BookCost = bookCost;
        }

        public IMarket Market { get; }

        public OrderV2Type Type { get; }

        public long OrderId { get; }

        public IFormattedDecimal Quantity { get; private set; }

        public IFormattedDecimal UnderlyingPrice { get; private set; }

        public IFormattedDecimal OpenPrice { get; private set; }

        public IFormattedDecimal BookCost { get; private set; }

        public Direction UnderlyingDirection { get; set; }

        public Direction Direction { get; set; }

        public DateTime CreatedAt { get; }

        public IOrder StopOrder { get; }

        public IOrder LimitOrder { get; }

        public bool AutoRollover { get; }

        public PositionMethod PositionMethod { get; }

        public string OrderReference { get; }

        public decimal? KnockoutLevel { get; }

        /// <summary>
        /// Defaults to true together with IsPartiallyCloseable. Nothing in this class sets either
        /// one to false.
        /// </summary>
        public bool IsCloseable { get; set; } = true;

        public bool IsPartiallyCloseable { get; set; } = true;

        public void UpdatePosition(IFormattedDecimal quantity, IFormattedDecimal openPrice, IFormattedDecimal underlyingPrice,
            IFormattedDecimal bookCost)
        {
            // A null argument keeps the current value, so a partial refresh can update, for
            // example, just the quantity.
            Quantity = quantity ?? Quantity;
            OpenPrice = openPrice ?? OpenPrice;
            UnderlyingPrice = underlyingPrice ?? UnderlyingPrice;
            BookCost = bookCost ?? BookCost;
        }

        public IFormattedDecimal GetCurrentPrice(MarketPrice price)
        {
            // This is the closing side, the reverse of Order.GetCurrentPrice: a Buy position is
            // valued at the sell price, any other direction at the buy price.
            var closePrice = Direction == Direction.Buy ? price?.GetFormattedSellPrice() : price?.GetFormattedBuyPrice();
            // A null tick or missing side gives a placeholder with no value, formatted to the
            // market's decimal places.
            return closePrice ?? _formattedDecimalFactory.CreatePrice(null, Market?.PriceDecimalPlaces, Market?.FractionalPipSuperscriptIndex);
        }

        /// <summary>
        /// No stop returns the default or Normal, and a guaranteed stop returns Guaranteed.
        /// Otherwise a trailing distance above 0 means Trailing and anything else means Normal.
        /// </summary>
        public StopLossType GetStopLossType(StopLossType? defaultStopType)
        {
            if (StopOrder == null)
            {
                return defaultStopType ?? StopLossType.Normal;
            }

            if (StopOrder.IsGuaranteed)
            {
                return StopLossType.Guaranteed;
            }

            return StopOrder.TrailingDistance?.Value > 0 ? StopLossType.Trailing : StopLossType.Normal;
        }

        /// <summary>
        /// Returns null unless the stop has a non-Empty trigger price.
        /// </summary>
        public decimal? GetPrice() =>
            StopOrder?.TriggerPrice == null || StopOrder.TriggerPrice == FormattedDecimal.Empty ? null : StopOrder.TriggerPrice.Value;

        /// <summary>
        /// Only the Trailing type returns a distance, and with no StopOrder the result is null.
        /// </summary>
        public decimal? GetTrailingPoints(StopLossType? defaultStopType) =>
            GetStopLossType(defaultStopType) == StopLossType.Trailing ? StopOrder?.TrailingDistance?.Value : null;
    }
}
