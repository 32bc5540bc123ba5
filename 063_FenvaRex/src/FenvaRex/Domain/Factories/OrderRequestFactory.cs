/*
 * Builds order requests and update-order requests from their parts. Arguments go straight to the
 * OrderRequest and UpdateOrderRequest constructors without checks or defaults, so any validation
 * lies in those models.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Factories
{
    public class OrderRequestFactory : IOrderRequestFactory
    {
        /// <summary>
        /// Arguments are passed in the same order as the OrderRequest constructor takes them,
        /// removeStopRequest last; swapping two same-typed stop requests here would compile
        /// silently.
        /// </summary>
        public IOrderRequest Create(
            IMarket market,
            Direction direction,
            decimal quantity,
            decimal orderPrice,
            OrderApplicability orderApplicability,
            DateTime? expiryDateTime,
            PositionMethod positionMethod,
            ILimitRequest limitRequest,
            IStopRequest stopRequest,
            MarketPrice marketPrice,
            string source,
            string orderReference,
            IStopRequest removeStopRequest)
        {
            return new OrderRequest(market, direction, quantity, orderPrice, orderApplicability, expiryDateTime, positionMethod,
                limitRequest, stopRequest, marketPrice, source, orderReference, removeStopRequest);
        }

        /// <summary>
        /// Wraps an existing order request with the id of the order it should update.
        /// </summary>
        public IUpdateOrderRequest Create(int orderId, IOrderRequest orderRequest)
        {
            return new UpdateOrderRequest(orderId, orderRequest);
        }
    }
}
