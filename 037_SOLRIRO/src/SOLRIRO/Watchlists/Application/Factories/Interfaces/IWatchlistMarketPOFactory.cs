/*
 * Asynchronously builds watchlist market rows from a watchlist market with a caller-given
 * quick-trading flag, or from a bare market alone.
 */
using FenvaRex.Domain.Models.Interfaces;
using System.Threading.Tasks;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.PresentationObjects;

namespace SOLRIRO.Watchlists.Application.Factories.Interfaces
{
    public interface IWatchlistMarketPOFactory
    {
        Task<WatchlistMarketPO> Create(WatchlistMarket market, bool quickTradingEnabled);
        Task<WatchlistMarketPO> Create(IMarket market);
    }
}
