/*
 * Contract for building request-for-quote order requests from a transaction id, direction,
 * quantity and market.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

namespace FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;

public interface IRfqOrderRequestV2Factory
{
    IRfqOrderRequestV2 Create(Guid transactionId, Direction direction, decimal quantity, IMarket market);
}
