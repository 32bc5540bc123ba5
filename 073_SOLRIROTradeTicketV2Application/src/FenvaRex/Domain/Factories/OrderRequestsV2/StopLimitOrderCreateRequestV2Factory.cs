/*
 * Creates stop-limit order creation requests by mapping both factory methods onto the single model
 * constructor, which takes an optional expiry date.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Domain.Models.OrderRequestsV2;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Domain.Factories.OrderRequestsV2;

public class StopLimitOrderCreateRequestV2Factory : IStopLimitOrderCreateRequestV2Factory
{
    /// <summary>
    /// Passes null for the expiry date, so the request carries only the expiry type it was given.
    /// </summary>
    public IStopLimitOrderCreateRequestV2 Create(IMarket market, decimal triggerPrice, Direction direction, OrderV2Type orderType,
        decimal quantity, OrderExpiryType orderExpiryType, Guid transactionId) =>
        new StopLimitOrderCreateRequestV2(market, triggerPrice, direction, orderType, quantity, orderExpiryType, null, transactionId);

    /// <summary>
    /// Forces the expiry type to GTT and fills in the date, so when this method is used the expiry
    /// type and date always agree.
    /// </summary>
    public IStopLimitOrderCreateRequestV2 CreateForGtt(IMarket market, decimal triggerPrice, Direction direction, OrderV2Type orderType,
        decimal quantity, DateTime orderExpiryDateTimeUtc, Guid transactionId) =>
        new StopLimitOrderCreateRequestV2(market, triggerPrice, direction, orderType, quantity, OrderExpiryType.GTT,
            orderExpiryDateTimeUtc, transactionId);
}
