/*
 * Base contract for V2 order requests: a market holder plus a transaction id.
 */
using System;

namespace FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

public interface IOrderRequestV2 : IMarketHolder
{
    Guid TransactionId { get; }
}
