/*
 * Contract for building a plain trade request from direction, quantity, market and transaction id.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

namespace FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;

public interface ITradeRequestV2Factory
{
    ITradeRequestV2 Create(Direction direction, decimal quantity, IMarket market, Guid transactionId);
}
