/*
 * Contract for building requests that amend an existing stop-limit order, identified by its
 * numeric order id.
 */
using System;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;

public interface IStopLimitOrderUpdateRequestV2Factory
{
    /// <summary>
    /// The caller supplies the expiry type, and no expiry date is given.
    /// </summary>
    IStopLimitOrderUpdateRequestV2 Create(long orderId, IMarket market, decimal triggerPrice, decimal quantity,
        OrderExpiryType orderExpiryType, Guid transactionId);

    /// <summary>
    /// Good-till-time variant that carries a UTC expiry moment.
    /// </summary>
    IStopLimitOrderUpdateRequestV2 CreateForGtt(long orderId, IMarket market, decimal triggerPrice, decimal quantity,
        DateTime orderExpiryDateTimeUtc, Guid transactionId);
}
