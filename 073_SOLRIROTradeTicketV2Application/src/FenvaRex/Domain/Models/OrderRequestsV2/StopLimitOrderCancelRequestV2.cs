/*
 * Immutable request to cancel a stop-limit order, holding the numeric order id, request type,
 * market and transaction id, all set once in the constructor.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

namespace FenvaRex.Domain.Models.OrderRequestsV2;

public class StopLimitOrderCancelRequestV2 : IStopLimitOrderCancelRequestV2
{
    public StopLimitOrderCancelRequestV2(long orderId, RequestType requestType, IMarket market, Guid transactionId)
    {
        OrderId = orderId;
        RequestType = requestType;
        Market = market;
        TransactionId = transactionId;
    }

    /// <summary>
    /// Identifies the existing order that the cancellation targets.
    /// </summary>
    public long OrderId { get; }

    public RequestType RequestType { get; }

    public IMarket Market { get; }

    public Guid TransactionId { get; }
}
