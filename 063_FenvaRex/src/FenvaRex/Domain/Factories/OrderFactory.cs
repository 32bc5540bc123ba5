/*
 * Builds Order domain objects through three entry points that all call the same Order constructor.
 * Each adds the shared formatted-decimal factory and a distance-away calculator created for the
 * order's market. They differ in which fields the caller supplies. The first Create covers basic
 * orders. The second adds attached stop and limit orders, a reference and an optional transaction
 * id. CreateV2 takes a smaller field set and fills the rest with fixed defaults.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Factories;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;
using PositionMethod = FenvaRex.Domain.Enums.PositionMethod;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace FenvaRex.Domain.Factories
{
    public class OrderFactory : IOrderFactory
    {
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IDistanceAwayCalculatorFactory _distanceAwayCalculatorFactory;

        public OrderFactory(
            IFormattedDecimalFactory formattedDecimalFactory,
            IDistanceAwayCalculatorFactory distanceAwayCalculatorFactory)
        {
            _formattedDecimalFactory = formattedDecimalFactory;
            _distanceAwayCalculatorFactory = distanceAwayCalculatorFactory;
        }

        /// <summary>
        /// Basic overload with no attached orders, reference or transaction id. createdAt fills the
        /// same constructor position that the second overload fills with lastChangedDateTimeUtc.
        /// </summary>
        public IOrder Create(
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
            OrderApplicability applicability,
            DateTime? expiryDateTimeUtc,
            PositionMethod? positionMethod)
        {
            return new Order(
                market,
                orderStatus,
                orderType,
                orderId,
                quantity,
                triggerPrice,
                underlyingTriggerPrice,
                orderDirection,
                isAssociated,
                isGuaranteed,
                createdAt,
                trailingDistance,
                _formattedDecimalFactory,
                applicability,
                expiryDateTimeUtc,
                positionMethod,
                _distanceAwayCalculatorFactory.Create(market)
            );
        }

        public IOrder Create (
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
            DateTime lastChangedDateTimeUtc,
            IFormattedDecimal trailingDistance,
            OrderApplicability applicability,
            DateTime? expiryDateTimeUtc,
            PositionMethod? positionMethod,
            IOrder stopOrder,
            IOrder limitOrder,
            string orderReference,
            Guid? transactionId = null)
        {
            // Passes null in the position where CreateV2 passes originalQuantity, so orders built
            // here get no original quantity from the caller. stopOrder and limitOrder are passed
            // through as given and may be null.
            return new Order(
                market,
                orderStatus,
                orderType,
                orderId,
                quantity,
                triggerPrice,
                underlyingTriggerPrice,
                orderDirection,
                isAssociated,
                isGuaranteed,
                lastChangedDateTimeUtc,
                trailingDistance,
                _formattedDecimalFactory,
                applicability,
                expiryDateTimeUtc,
                positionMethod,
                _distanceAwayCalculatorFactory.Create(market),
                null,
                stopOrder,
                limitOrder,
                orderReference,
                transactionId);
        }

        /// <summary>
        /// Takes a non-nullable transactionId and an originalQuantity. It has no associated,
        /// guaranteed, trailing-distance, position-method, attached-order or reference inputs.
        /// </summary>
        public IOrder CreateV2(
            IMarket market,
            OrderStatus? orderStatus,
            OrderV2Type orderType,
            long orderId,
            IFormattedDecimal quantity,
            IFormattedDecimal triggerPrice,
            decimal? underlyingTriggerPrice,
            Direction orderDirection,
            DateTime? expiryDateTimeUtc,
            OrderApplicability orderApplicability,
            IFormattedDecimal originalQuantity,
            Guid transactionId)
        {
            // Fixed defaults: not associated, not guaranteed, and the timestamp left at
            // default(DateTime), which is DateTime.MinValue. The trailing distance is
            // FormattedDecimal.Empty, with no position method, no stop or limit order and an empty
            // reference. Code reading the timestamp of an order built here therefore sees
            // DateTime.MinValue rather than a real creation or change time.
            return new Order(
                market,
                orderStatus,
                orderType,
                orderId,
                quantity,
                triggerPrice,
                underlyingTriggerPrice,
                orderDirection,
                false,
                false,
                new DateTime(),
                FormattedDecimal.Empty,
                _formattedDecimalFactory,
                orderApplicability,
                expiryDateTimeUtc,
                null,
                _distanceAwayCalculatorFactory.Create(market),
                originalQuantity,
                null,
                null,
                string.Empty,
                transactionId);
        }
    }
}
