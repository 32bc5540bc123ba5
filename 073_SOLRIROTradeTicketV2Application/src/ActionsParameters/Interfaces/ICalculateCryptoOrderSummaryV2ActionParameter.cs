using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

/// <summary>
/// Web Crypto OrderV2 Confirmation Params Model
/// </summary>
public interface ICalculateCryptoOrderSummaryV2ActionParameter
{
    /// <summary>
    /// Gets the market.
    /// </summary>
    IMarket Market { get; }

    /// <summary>
    /// Gets the direction.
    /// </summary>
    Direction Direction { get; }

    /// <summary>
    /// Gets the quantity.
    /// </summary>
    decimal? Quantity { get; }

    /// <summary>
    /// Gets the quantity type.
    /// </summary>
    public MarketOrderQuantityType MarketOrderQuantityType { get; }
   
}
