using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

public interface IRequestV2SimulationActionParams
{
    /// <summary>
    /// Gets setting market
    /// </summary>
    IMarket Market { get; }

    /// <summary>
    /// Gets setting direction
    /// </summary>
    Direction Direction { get; }

    /// <summary>
    /// Gets setting quantity
    /// </summary>
    decimal? Quantity { get; }

    /// <summary>
    /// Gets setting transaction id
    /// </summary>
    Guid TransactionId { get; }
}
