using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.NavigationParams;

/// <summary>
/// V2 trade ticket view model parameters
/// </summary>
public interface ITradeTicketV2ViewModelParams : IMarketHolder
{
    /// <summary>
    /// Gets direction
    /// </summary>
    Direction Direction { get; }

    /// <summary>
    /// Gets quantity
    /// </summary>
    decimal? Quantity { get; }
}
