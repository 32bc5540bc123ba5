using FenvaRex.Mobile.Core.Enums;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

public interface IRequestV2SimulationStopLimitOrderParam : IRequestV2SimulationActionParams
{
    /// <summary>
    /// Gets setting price
    /// </summary>
    decimal? Price { get; }
    
    /// <summary>
    /// Gets setting transaction type
    /// </summary>
    TransactionTypeV2 TransactionType { get; }
}
