/*
 * Immutable implementation of the order placement outcome, pairing an optional source request id
 * with a status.
 */
using System;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Domain.Models
{
    public class PlaceOrderResponse : IPlaceOrderResponse
    {
        /// <summary>
        /// Reason defaults to null, so a caller can leave it out when there is nothing to explain.
        /// </summary>
        public PlaceOrderResponse(Guid? sourceRequestId, PlaceOrderStatus placeOrderStatus, string reason = null)
        {
            SourceRequestId = sourceRequestId;
            PlaceOrderStatus = placeOrderStatus;
            Reason = reason;
        }

        public Guid? SourceRequestId { get; }

        public PlaceOrderStatus PlaceOrderStatus { get; }

        public string Reason { get; }
    }
}
