/*
 * Pairs a market with its display order in a watchlist; the order is settable, and MarketId reads
 * through to the market.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace SOLRIRO.Watchlists.Application.Models;

public class WatchlistMarket
{
    public WatchlistMarket(IMarket market, int displayOrder)
    {
        Market = market;
        DisplayOrder = displayOrder;
    }

    public IMarket Market { get; }

    public MarketId MarketId => Market.Id;

    public int DisplayOrder { get; set; }
}
