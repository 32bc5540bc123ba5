/*
 * Outcome of an order placement: source request id, status and reason text.
 */
using System;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Domain.Models.Interfaces;

public interface IPlaceOrderResponse
{
    Guid? SourceRequestId { get; }

    PlaceOrderStatus PlaceOrderStatus { get; }

    string Reason { get; }
}
