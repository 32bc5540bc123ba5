/*
 * Contract for building IOrder instances through three entry points: the main Create overload, an
 * obsolete extended overload that also attaches stop and limit orders, an order reference and an
 * optional transaction id, and CreateV2. The aliases pin OrderApplicability, PositionMethod and
 * OrderStatus to the Domain enums instead of any same-named types from the imported endpoint enums
 * namespace.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;
using PositionMethod = FenvaRex.Domain.Enums.PositionMethod;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IOrderFactory
    {
        /// <summary>
        /// Main overload. The status, underlying trigger price, expiry and position method may be
        /// null, while the isAssociated and isGuaranteed flags and a trailing distance are passed
        /// explicitly. The timestamp here is named createdAt, whereas the obsolete overload below
        /// takes lastChangedDateTimeUtc in the same position.
        /// </summary>
        IOrder Create(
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
            PositionMethod? positionMethod);

        /// <remarks>
        ///     Marked as obsolete due to the single use of the constructor on the <see cref="RolloverOrder0"/>.
        ///     Created for jOrderDisplayModel and can be removed once jOrderDisplayModel was refactored.
        /// </remarks>
        [Obsolete("Use OrderFactory.Create(IMarket market, OrderStatus? orderStatus, OrderType orderType, long orderId," +
                  " IFormattedDecimal quantity, IFormattedDecimal triggerPrice, Direction orderDirection, bool isAssociated," +
                  " bool isGuaranteed, DateTime lastChangedDateTimeUtc, IFormattedDecimal trailingDistance, OrderApplicability" +
                  " applicability, DateTime? expiryDateTimeUtc, PositionMethod? positionMethod) instead.")]
        IOrder Create(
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
            Guid? transactionId = null);

        /// <summary>
        /// Leaner variant with no associated or guaranteed flags, trailing distance, position
        /// method or timestamp. It adds an originalQuantity and requires a non-nullable
        /// transactionId, matching IOrder.OriginalQuantity and TransactionId. Expiry comes before
        /// applicability here, the reverse of the Create overloads.
        /// </summary>
        IOrder CreateV2(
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
            Guid transactionId
        );
    }
}
