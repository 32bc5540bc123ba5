/*
 * Contract for building stop-limit order creation requests, with one method for each expiry style.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;

public interface IStopLimitOrderCreateRequestV2Factory
{
    /// <summary>
    /// For expiry types that need no explicit date; the caller passes the expiry type itself.
    /// </summary>
    IStopLimitOrderCreateRequestV2 Create(IMarket market, decimal triggerPrice, Direction direction, OrderV2Type orderType,
        decimal quantity, OrderExpiryType orderExpiryType, Guid transactionId);

    /// <summary>
    /// For good-till-time orders, where a UTC expiry moment is required.
    /// </summary>
    IStopLimitOrderCreateRequestV2 CreateForGtt(IMarket market, decimal triggerPrice, Direction direction, OrderV2Type orderType,
        decimal quantity, DateTime orderExpiryDateTimeUtc, Guid transactionId);
}
