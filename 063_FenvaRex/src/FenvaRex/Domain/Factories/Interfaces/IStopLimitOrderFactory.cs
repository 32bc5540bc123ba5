/*
 * Declares how stop/limit order history records are built from market, identity, direction,
 * quantity, trigger, status and currency data. OrderStatus and OrderApplicability are the domain
 * enums, chosen by alias over the endpoint enums of the same name. OrderV2Type comes from the
 * endpoint enums. Both overloads take an IFormattedDecimalFactory, so the builder formats the
 * values itself.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using System;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Factories;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IStopLimitOrderFactory
    {
        /// <summary>
        /// Full form: adds a limit price, last-changed time, DMA flag and status and a knockout
        /// level; quantity, fillLevel and corporateActionType are optional.
        /// </summary>
        IStopLimitOrderHistory Create(IMarket market,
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
               string corporateActionType = "");

        /// <summary>
        /// Reduced form without price, last-changed time, DMA fields or knockout level; quantity
        /// and fillLevel must be passed, though either may be null.
        /// </summary>
        IStopLimitOrderHistory Create(IMarket market,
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
               string corporateActionType = "");
    }
}
