/*
 * Creates requests that modify an existing stop-limit order, routing both factory methods into one
 * model constructor with an optional expiry date.
 */
using System;
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Domain.Models.OrderRequestsV2;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Domain.Factories.OrderRequestsV2;

public class StopLimitOrderUpdateRequestV2Factory : IStopLimitOrderUpdateRequestV2Factory
{
    /// <summary>
    /// The expiry date is null, and the caller's expiry type is kept as given.
    /// </summary>
    public IStopLimitOrderUpdateRequestV2 Create(long orderId, IMarket market, decimal triggerPrice, decimal quantity,
        OrderExpiryType orderExpiryType, Guid transactionId) =>
        new StopLimitOrderUpdateRequestV2(orderId, market, triggerPrice, quantity, orderExpiryType, null, transactionId);

    /// <summary>
    /// The expiry type is fixed to GTT and paired with the supplied UTC date.
    /// </summary>
    public IStopLimitOrderUpdateRequestV2 CreateForGtt(long orderId, IMarket market, decimal triggerPrice, decimal quantity,
        DateTime orderExpiryDateTimeUtc, Guid transactionId) =>
        new StopLimitOrderUpdateRequestV2(orderId, market, triggerPrice, quantity, OrderExpiryType.GTT, orderExpiryDateTimeUtc, transactionId);
}
