/*
 * Immutable request-for-quote order request: the constructor captures the transaction id,
 * direction, quantity and market, and get-only properties expose them.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

namespace FenvaRex.Domain.Models.OrderRequestsV2;

public class RfqOrderRequestV2 : IRfqOrderRequestV2
{
    public RfqOrderRequestV2(Guid transactionId, Direction direction, decimal quantity, IMarket market)
    {
        TransactionId = transactionId;
        Direction = direction;
        Quantity = quantity;
        Market = market;
    }

    public Guid TransactionId { get; }

    public Direction Direction { get; }

    /// <summary>
    /// Stored as given, with no check on sign or range.
    /// </summary>
    public decimal Quantity { get; }

    public IMarket Market { get; }
}
