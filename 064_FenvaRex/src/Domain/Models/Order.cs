/*
 * Represents a working order along with its optional attached stop and limit orders.
 * GetCurrentPrice picks the side of a price tick that an order in this Direction would trade at.
 * CalculateDistance compares that price with TriggerPrice through the injected calculator.
 * UpdateOrder merges partial changes, and the stop helpers derive the stop type, level and
 * trailing distance from StopOrder.
 */
using System;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Factories;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;
using PositionMethod = FenvaRex.Domain.Enums.PositionMethod;

namespace FenvaRex.Domain.Models
{
    public class Order : IOrder
    {
        /// <summary>
        /// Used only to build a placeholder price with no value when no tick side is available.
        /// </summary>
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IDistanceAwayCalculator _distanceAwayCalculator;

        public Order(
            IMarket market,
            OrderStatus? orderStatus,
            OrderV2Type orderType,
            long orderId,
            IFormattedDecimal quantity,
            IFormattedDecimal triggerPrice,
            decimal? underlyingTriggerPrice,
            Direction orderDirection,
            bool isAssociated,
            bool isGuaranteed,
            DateTime createdAt,
            IFormattedDecimal trailingDistance,
            IFormattedDecimalFactory formattedDecimalFactory,
            OrderApplicability applicability,
            DateTime? expiryDateTimeUtc,
            PositionMethod? positionMethod,
            IDistanceAwayCalculator distanceAwayCalculator,
            IFormattedDecimal originalQuantity = null,
            IOrder stopOrder = null,
            IOrder limitOrder = null,
            string orderReference = "",
            Guid? transactionId = null)
        {
            Market = market;
            OrderStatus = orderStatus;
            Type = orderType;
            OrderId = orderId;
            Quantity = quantity;
            TriggerPrice = triggerPrice;
            UnderlyingTriggerPrice = underlyingTriggerPrice;
            Direction = orderDirection;
            // UnderlyingDirection starts equal to Direction. Both properties are settable, so they
            // can diverge after construction.
            UnderlyingDirection = orderDirection;
            IsAssociated = isAssociated;
            IsGuaranteed = isGuaranteed;
            CreatedAt = createdAt;
            TrailingDistance = trailingDistance;
            _formattedDecimalFactory = formattedDecimalFactory;
            Applicability = applicability;
            ExpiryDateTimeUtc = expiryDateTimeUtc;
            PositionMethod = positionMethod;
            _distanceAwayCalculator = distanceAwayCalculator;
            // When no original quantity is supplied, the order's current quantity also serves as
            // its original.
            OriginalQuantity = originalQuantity ?? quantity;
            StopOrder = stopOrder;
            LimitOrder = limitOrder;
            OrderReference = orderReference;
            TransactionId = transactionId;
        }

        public IMarket Market { get; }

        public OrderStatus? OrderStatus { get; private set; }

        public OrderV2Type Type { get; }

        public long OrderId { get; }

        public IFormattedDecimal Quantity { get; private set; }

        public IFormattedDecimal OriginalQuantity { get; private set; }

        public IFormattedDecimal TriggerPrice { get; private set; }

        public decimal? UnderlyingTriggerPrice { get; }

        public Direction Direction { get; set; }

        public Direction UnderlyingDirection { get; set; }

        public bool IsAssociated { get; }

        public bool IsGuaranteed { get; }

        public DateTime CreatedAt { get; }

        public IFormattedDecimal TrailingDistance { get; }

        public OrderApplicability Applicability { get; }

        public DateTime? ExpiryDateTimeUtc { get; }

        public PositionMethod? PositionMethod { get; }

        public IOrder StopOrder { get; }

        public IOrder LimitOrder { get; }

        public string OrderReference { get; }

        public Guid? TransactionId { get; }

        public IFormattedDecimal GetCurrentPrice(MarketPrice marketPrice)
        {
            // A Buy order reads the buy price and any other direction reads the sell price. A null
            // marketPrice yields null here and falls through to the placeholder.
            var price = Direction == Direction.Buy ? marketPrice?.GetFormattedBuyPrice() : marketPrice?.GetFormattedSellPrice();
            // The placeholder carries no value but uses the market's decimal places. A null Market
            // passes null places.
            return price ?? _formattedDecimalFactory.CreatePrice(null, Market?.PriceDecimalPlaces, Market?.FractionalPipSuperscriptIndex);
        }

        public IFormattedDecimal CalculateDistance(MarketPrice marketPrice)
        {
            var currentPrice = GetCurrentPrice(marketPrice);
            // Returns Empty when there is no calculator, no usable trigger, or no current price
            // with formatted text. This keeps the calculator from receiving a missing price.
            if (_distanceAwayCalculator == null || TriggerPrice == null || TriggerPrice == FormattedDecimal.Empty ||
                currentPrice == null || string.IsNullOrEmpty(currentPrice.FormattedValue))
            {
                return FormattedDecimal.Empty;
            }

            return _distanceAwayCalculator.CalculateDistanceAwayInPointsOrPips(currentPrice.Value, TriggerPrice.Value);
        }

        public void UpdateOrder(
            IFormattedDecimal triggerPrice = null,
            IFormattedDecimal quantity = null,
            IFormattedDecimal originalQuantity = null,
            OrderStatus? orderStatus = null)
        {
            // Each argument left null keeps the existing value, so this method cannot clear a
            // field back to null.
            TriggerPrice = triggerPrice ?? TriggerPrice;
            Quantity = quantity ?? Quantity;
            OriginalQuantity = originalQuantity ?? OriginalQuantity;
            OrderStatus = orderStatus ?? OrderStatus;
        }

        /// <summary>
        /// Checks run in order: no stop uses the caller's default or Normal, and a guaranteed stop
        /// wins over trailing. Trailing needs a distance above 0. A stop with distance 15 is
        /// Trailing, while 0 or null gives Normal.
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
        /// Returns null when there is no stop, no trigger, or an Empty trigger. Otherwise it
        /// returns the stop's trigger value.
        /// </summary>
        public decimal? GetPrice() =>
            StopOrder?.TriggerPrice == null || StopOrder.TriggerPrice == FormattedDecimal.Empty ? null : StopOrder.TriggerPrice.Value;

        /// <summary>
        /// Only the Trailing type yields a distance. If StopOrder is null and the default is
        /// Trailing, the null-conditional chain still returns null.
        /// </summary>
        public decimal? GetTrailingPoints(StopLossType? defaultStopType) =>
            GetStopLossType(defaultStopType) == StopLossType.Trailing ? StopOrder?.TrailingDistance?.Value : null;
    }
}
