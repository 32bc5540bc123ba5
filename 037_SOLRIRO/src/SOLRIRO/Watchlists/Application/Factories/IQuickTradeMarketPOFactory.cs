/*
 * Builds quick-trade market rows, either from a watchlist market with a quick-trading flag chosen
 * by the caller, or from a bare market.
 */
using FenvaRex.Domain.Models.Interfaces;
using System.Threading.Tasks;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.PresentationObjects;

namespace SOLRIRO.Watchlists.Application.Factories
{
    public interface IQuickTradeMarketPOFactory
    {
        Task<QuickTradeMarketPO> Create(WatchlistMarket market, bool quickTradingEnabled);
        Task<QuickTradeMarketPO> Create(IMarket market);
    }
}
