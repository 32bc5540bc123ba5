/*
 * Default factory for plain trade requests.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Domain.Models.OrderRequestsV2;

namespace FenvaRex.Domain.Factories.OrderRequestsV2;

public class TradeRequestV2Factory : ITradeRequestV2Factory
{
    /// <summary>
    /// Builds a new immutable request from the arguments exactly as given; a zero or negative
    /// quantity is not rejected here.
    /// </summary>
    public ITradeRequestV2 Create(Direction direction, decimal quantity, IMarket market, Guid transactionId) =>
        new TradeRequestV2(direction, quantity, market, transactionId);
}
