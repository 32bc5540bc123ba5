/*
 * Immutable implementation of the trade navigation inputs. Every value is set once in the
 * constructor and exposed through getter-only properties.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Values;

namespace SOLRIRO.Markets.Application.ActionParameters;

public class MarketNavigateToTradeParams : IMarketNavigateToTradeParams
{
    /// <summary>
    /// Callers that omit quantity get null, so no quantity is passed on.
    /// </summary>
    public MarketNavigateToTradeParams(MarketId marketId, Direction direction, decimal? quantity = null)
    {
        MarketId = marketId;
        Direction = direction;
        Quantity = quantity;
    }

    public MarketId MarketId { get; }
    public Direction Direction { get; }
    public decimal? Quantity { get; }
}
