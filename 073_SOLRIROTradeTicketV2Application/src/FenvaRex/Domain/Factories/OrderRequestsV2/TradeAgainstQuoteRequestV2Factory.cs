/*
 * Default factory for quote-based trade requests.
 */
using System;
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Domain.Models.OrderRequestsV2;

namespace FenvaRex.Domain.Factories.OrderRequestsV2;

public class TradeAgainstQuoteRequestV2Factory : ITradeAgainstQuoteRequestV2Factory
{
    /// <summary>
    /// Forwards the transaction id, trigger price, quote id and market to the model constructor
    /// unchanged, with no checks on the values.
    /// </summary>
    public ITradeAgainstQuoteRequestV2 Create(Guid transactionId, decimal triggerPrice, long quoteId, IMarket market) =>
        new TradeAgainstQuoteRequestV2(transactionId, triggerPrice, quoteId, market);
}
