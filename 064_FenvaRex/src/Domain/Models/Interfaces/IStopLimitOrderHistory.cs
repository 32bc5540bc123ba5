/*
 * Order history entry: an order with creation and change times, type, direction, status, DMA flag
 * and status, quantities, fill level, currency and account type. Its order id is a string, unlike
 * the long OrderId on ITradeHistory.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IStopLimitOrderHistory : IKnockoutTransactionHolder, IMarketHolder
    {
        DateTime? CreatedDateTimeUtc { get; }

        OrderV2Type OrderType { get; }

        Direction OrderDirection { get; }

        /// <summary>
        /// OriginalQuantity, Price, TriggerPrice, Quantity and FillLevel are all nullable, so
        /// readers must allow for missing values.
        /// </summary>
        decimal? OriginalQuantity { get; }
        
        decimal? Price { get; }
        
        OrderStatus OrderStatus { get; }
        
        decimal? TriggerPrice { get; }

        DateTime? LastChangedDateTimeUtc { get; }

        OrderApplicability Applicability { get; }

        string OrderId { get; }

        string Currency { get; }

        AccountType UnderlyingAccountType { get; }

        bool IsDMAOrder { get; }

        DMAOrderStatus DMAOrderStatus { get; }

        decimal? Quantity { get; }
        
        decimal? FillLevel { get; }

        string CorporateActionType { get; }

        /// <summary>
        /// This is the only writer here, and it takes original quantity, trigger price, fill level,
        /// status and applicability together.
        /// </summary>
        void UpdateItem(decimal? originalQuantity, decimal? triggerPrice, decimal? fillLevel,
            OrderStatus status, OrderApplicability applicability);
    }
}
