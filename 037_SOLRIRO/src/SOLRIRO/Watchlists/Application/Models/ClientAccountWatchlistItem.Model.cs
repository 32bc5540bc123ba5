/*
 * Mutable data holder linking one market id to a watchlist with a display order.
 */
namespace SOLRIRO.Watchlists.Application.Models;

public class ClientAccountWatchlistItem
{
    public int WatchlistId { get; set; }

    public int MarketId { get; set; }

    public int DisplayOrder { get; set; }
}
