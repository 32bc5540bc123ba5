/*
 * Builds StopLimitOrderHistory records through two Create overloads that both call the same
 * constructor. The factory holds no state; the formatted-decimal factory comes with each call and
 * is handed straight to the record. The first overload takes every field, including the DMA flag,
 * DMA status and knockout level. The second covers non-DMA history and supplies fixed values for
 * what it lacks.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.FenvaRex.Common;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace FenvaRex.Domain.Factories
{
    [SingleInstanceIoCRegistration]
    public class StopLimitOrderFactory : IStopLimitOrderFactory
    {
        public IStopLimitOrderHistory Create(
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
            bool isDMAOrder,
            DMAOrderStatus dmaOrderStatus,
            decimal? knockoutLevel,
            decimal? quantity = null,
            decimal? fillLevel = null,
            string corporateActionType = "")
      {
            // The constructor takes quantity and fillLevel before the DMA fields, while this
            // method has them as optional trailing parameters. Keep the argument order in step
            // when either signature changes.
            return new StopLimitOrderHistory(
                market,
                marketName,
                orderId,
                orderType,
                createdDateTimeUtc,
                orderDirection,
                originalQuantity,
                price,
                triggerPrice,
                status,
                lastChangedDateTimeUtc,
                applicability,
                currency,
                underlyingAccountType,
                formattedDecimalFactory,
                quantity,
                fillLevel,
                isDMAOrder,
                dmaOrderStatus,
                knockoutLevel,
                corporateActionType);
        }

        /// <summary>
        /// Non-DMA overload with no price, lastChangedDateTimeUtc, DMA flag, DMA status or knockout
        /// level parameters. quantity and fillLevel are required here rather than optional.
        /// </summary>
        public IStopLimitOrderHistory Create(
            IMarket market,
            string marketName,
            string orderId,
            OrderV2Type orderType,
            DateTime? createdDateTimeUtc,
            Direction orderDirection,
            decimal? originalQuantity,
            decimal? triggerPrice,
            OrderStatus status,
            OrderApplicability applicability,
            string currency,
            AccountType underlyingAccountType,
            IFormattedDecimalFactory formattedDecimalFactory,
            decimal? quantity,
            decimal? fillLevel,
            string corporateActionType = "")
        {
            // Fills the missing fields with a null price and default(DateTime) as the last-changed
            // time. It also passes isDMAOrder false, a DMA status produced by casting -1, and no
            // knockout level.
            return new StopLimitOrderHistory(
                market,
                marketName,
                orderId,
                orderType,
                createdDateTimeUtc,
                orderDirection,
                originalQuantity,
                null,
                triggerPrice,
                status,
                default,
                applicability,
                currency,
                underlyingAccountType,
                formattedDecimalFactory,
                quantity,
                fillLevel,
                false,
                (DMAOrderStatus)(-1),
                null,
                corporateActionType);
        }
    }
}
