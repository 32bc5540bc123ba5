/*
 * Contract for building a request that trades against an existing quote, identified by its quote
 * id.
 */
using System;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

namespace FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;

public interface ITradeAgainstQuoteRequestV2Factory
{
    ITradeAgainstQuoteRequestV2 Create(Guid transactionId, decimal triggerPrice, long quoteId, IMarket market);
}
