/*
 * Immutable plain trade request: direction, quantity, market and transaction id are set once in
 * the constructor and exposed read-only.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

namespace FenvaRex.Domain.Models.OrderRequestsV2;

public class TradeRequestV2 : ITradeRequestV2
{
    public TradeRequestV2(Direction direction, decimal quantity, IMarket market, Guid transactionId)
    {
        Direction = direction;
        Quantity = quantity;
        Market = market;
        TransactionId = transactionId;
    }

    public Direction Direction { get; }

    /// <summary>
    /// Stored exactly as passed; no validation happens here.
    /// </summary>
    public decimal Quantity { get; }

    public IMarket Market { get; }

    public Guid TransactionId { get; }
}
