/*
 * Price update for a market identified by integer id: bid, offer, high, low, change, an audit id
 * and the market state.
 */
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace FenvaRex.Domain.ChangesNotifications;

public class PriceChange
{
    public int MarketId { get; set; }
    public int AuditId { get; set; }
    public decimal Bid { get; set; }
    public decimal Offer { get; set; }
    public decimal High { get; set; }
    public decimal Low { get; set; }
    public decimal Change { get; set; }
    public MarketState MktState { get; set; }
}
