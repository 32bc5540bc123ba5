/*
 * Read-only inputs for navigating to a trade: the market, a direction and an optional quantity.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Values;

namespace SOLRIRO.Markets.Application.ActionParameters;

public interface IMarketNavigateToTradeParams
{
    MarketId MarketId { get; }
    Direction Direction { get; }
    decimal? Quantity { get; }
}
