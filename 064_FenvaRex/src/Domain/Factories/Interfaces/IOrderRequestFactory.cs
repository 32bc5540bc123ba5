/*
 * Factory for order requests. The first overload gathers market, direction, size, price,
 * applicability, optional expiry, position method, stop and limit requests, market price, source,
 * reference and a stop to remove. The second overload wraps an existing request with an order id
 * as an update.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IOrderRequestFactory
    {
        IOrderRequest Create(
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
            IStopRequest removeStopRequest);

        IUpdateOrderRequest Create(int orderId, IOrderRequest orderRequest);
    }
}
