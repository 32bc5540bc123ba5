/*
 * Immutable request to trade against an existing quote, identified by quote id, with a trigger
 * price, market and transaction id captured in the constructor.
 */
using System;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

namespace FenvaRex.Domain.Models.OrderRequestsV2;

public class TradeAgainstQuoteRequestV2 : ITradeAgainstQuoteRequestV2
{
    public TradeAgainstQuoteRequestV2(Guid transactionId, decimal triggerPrice, long quoteId, IMarket market)
    {
        TransactionId = transactionId;
        TriggerPrice = triggerPrice;
        QuoteId = quoteId;
        Market = market;
    }

    public Guid TransactionId { get; }

    public decimal TriggerPrice { get; }

    /// <summary>
    /// Numeric id of the quote being traded against.
    /// </summary>
    public long QuoteId { get; }

    public IMarket Market { get; }
}
