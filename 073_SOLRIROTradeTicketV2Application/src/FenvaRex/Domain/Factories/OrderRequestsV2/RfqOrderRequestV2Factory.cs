/*
 * Default implementation of the request-for-quote factory, which constructs the concrete request
 * model.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Domain.Models.OrderRequestsV2;

namespace FenvaRex.Domain.Factories.OrderRequestsV2;

public class RfqOrderRequestV2Factory : IRfqOrderRequestV2Factory
{
    /// <summary>
    /// Arguments go straight to the model constructor in the same order; nothing is validated here.
    /// </summary>
    public IRfqOrderRequestV2 Create(Guid transactionId, Direction direction, decimal quantity, IMarket market) =>
        new RfqOrderRequestV2(transactionId, direction, quantity, market);
}
