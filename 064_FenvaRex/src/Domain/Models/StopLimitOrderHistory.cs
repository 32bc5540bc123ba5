/*
 * Records one stop or limit order as shown in order history, with most fields fixed at
 * construction. Only OriginalQuantity, TriggerPrice, FillLevel, OrderStatus and Applicability can
 * change, and only through UpdateItem. UpdateItem merges the nullable amounts but overwrites
 * status and applicability outright. The order id is kept as a string here, unlike the numeric ids
 * on Order and Position.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Factories;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace FenvaRex.Domain.Models
{
    public class StopLimitOrderHistory : IStopLimitOrderHistory
    {
        public StopLimitOrderHistory(
            IMarket market,
            string marketName,
            string orderId,
            OrderV2Type orderType,
            DateTime? createdDateTimeUtc,
            Direction orderDirection,
            decimal? originalQuantity,
            decimal? price,
            decimal? triggerPrice,
            OrderStatus status,
            DateTime lastChangedDateTimeUtc,
            OrderApplicability applicability,
            string currency,
            AccountType underlyingAccountType,
            IFormattedDecimalFactory formattedDecimalFactory,
            decimal? quantity,
            decimal? fillLevel,
            bool isDMAOrder,
            DMAOrderStatus dmaOrderStatus,
            decimal? knockoutLevel,
            string corporateActionType)
        {
            Market = market;
            MarketName = marketName;
            OrderId = orderId;
            OrderType = orderType;
            CreatedDateTimeUtc = createdDateTimeUtc;
            OrderDirection = orderDirection;
            OriginalQuantity = originalQuantity;
            Price = price;
            TriggerPrice = triggerPrice;
            OrderStatus = status;
            // An unset timestamp (default DateTime, year 1) is stored as null, so it reads as
            // missing rather than as a real date.
            LastChangedDateTimeUtc = lastChangedDateTimeUtc == default ? null : lastChangedDateTimeUtc;
            Applicability = applicability;
            Currency = currency;
            UnderlyingAccountType = underlyingAccountType;
            Quantity = quantity;
            FillLevel = fillLevel;
            IsDMAOrder = isDMAOrder;
            DMAOrderStatus = dmaOrderStatus;
            KnockoutLevel = knockoutLevel;
            CorporateActionType = corporateActionType;
        }

        public IMarket Market { get; }

        public string MarketName { get; }

        public string OrderId { get; }

        public OrderV2Type OrderType { get; }

        public DateTime? CreatedDateTimeUtc { get; }

        public Direction OrderDirection { get; }

        public decimal? OriginalQuantity { get; private set; }

        public decimal? Price { get; }

        public decimal? TriggerPrice { get; private set; }

        public OrderStatus OrderStatus { get; private set; }

        /// <summary>
        /// Set only at construction; UpdateItem does not refresh it when the other fields change.
        /// </summary>
        public DateTime? LastChangedDateTimeUtc { get; }

        public OrderApplicability Applicability { get; private set; }

        public string Currency { get; }

        public AccountType UnderlyingAccountType { get; }

        /// <summary>
        /// Fixed at construction, while OriginalQuantity can still be replaced by UpdateItem.
        /// </summary>
        public decimal? Quantity { get; }

        public decimal? FillLevel { get; private set; }

        public bool IsDMAOrder { get; }

        public DMAOrderStatus DMAOrderStatus { get; }

        public decimal? KnockoutLevel { get; }

        public string CorporateActionType { get; }

        /// <summary>
        /// The three amounts keep their old value when null. Status and applicability have no keep
        /// option, so callers must pass the current ones to leave them unchanged. For example,
        /// UpdateItem(null, 1.25m, null, s, a) changes only the trigger while s and a overwrite the
        /// rest.
        /// </summary>
        public void UpdateItem(decimal? originalQuantity, decimal? triggerPrice, decimal? fillLevel, OrderStatus status,
            OrderApplicability applicability)
        {
            OriginalQuantity = originalQuantity ?? OriginalQuantity;
            TriggerPrice = triggerPrice ?? TriggerPrice;
            FillLevel = fillLevel ?? FillLevel;
            OrderStatus = status;
            Applicability = applicability;
        }
    }
}
