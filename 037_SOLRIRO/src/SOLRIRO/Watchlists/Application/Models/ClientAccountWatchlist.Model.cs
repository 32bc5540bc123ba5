/*
 * Mutable data holder for an account watchlist, with its id, description, display order and item
 * list all settable.
 */
using System.Collections.Generic;

namespace SOLRIRO.Watchlists.Application.Models;

public class ClientAccountWatchlist
{
    public int WatchlistId { get; set; }

    public string WatchlistDescription { get; set; }

    public int DisplayOrder { get; set; }

    public IList<ClientAccountWatchlistItem> Items { get; set; }
}
