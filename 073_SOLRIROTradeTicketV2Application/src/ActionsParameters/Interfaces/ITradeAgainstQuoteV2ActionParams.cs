using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

public interface ITradeAgainstQuoteV2ActionParams
{
    /// <summary>
    /// Gets transaction id
    /// </summary>
    Guid TransactionId { get; }

    /// <summary>
    /// Gets quote id
    /// </summary>
    long QuoteId { get; }

    /// <summary>
    /// Gets trigger price
    /// </summary>
    decimal TriggerPrice { get; }

    /// <summary>
    /// Gets market
    /// </summary>
    IMarket Market { get; }
}
