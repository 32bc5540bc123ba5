/*
 * Builds a watchlist presentation object from a watchlist model, with the caller deciding whether
 * quick trading is enabled.
 */
using System.Threading.Tasks;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.PresentationObjects;

namespace SOLRIRO.Watchlists.Application.Factories
{
    public interface IWatchlistPOFactory
    {
        Task<WatchlistPO> Create(IWatchlist watchlist, bool isQuickTradingEnabled);
    }
}
