/*
 * Turns a watchlist model into a watchlist presentation object with its markets converted. The
 * quick trading flag picks which market factory builds every market entry, and the same flag is
 * then passed on to that factory.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Contracts;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Watchlists.Application.Factories.Interfaces;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.PresentationObjects;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.Watchlists.Application.Factories;

[ManualIoCRegistration]
public class WatchlistPOFactory : IWatchlistPOFactory
{
    private readonly IQuickTradeMarketPOFactory _quickTradeMarketPOFactory;
    private readonly IWatchlistMarketPOFactory _watchlistMarketPOFactory;

    public WatchlistPOFactory(
        IQuickTradeMarketPOFactory quickTradeMarketPOFactory,
        IWatchlistMarketPOFactory watchlistMarketPOFactory)
    {
        _quickTradeMarketPOFactory = quickTradeMarketPOFactory;
        _watchlistMarketPOFactory = watchlistMarketPOFactory;
    }

    public async Task<WatchlistPO> Create(IWatchlist watchlist, bool isQuickTradingEnabled)
    {
        IEnumerable<IWatchlistMarketPO> marketPos;
        if (isQuickTradingEnabled)
        {
            // The flag passed on in this branch is always true, and in the else branch always
            // false.
            marketPos = await MapToQuickTradeMarketPO(watchlist.Markets, isQuickTradingEnabled);
        }
        else
        {
            marketPos = await MapToWatchlistMarketPO(watchlist.Markets, isQuickTradingEnabled);
        }

        // Id, name and display order are copied from the model, and the markets keep the same
        // order as watchlist.Markets.
        return new WatchlistPO(watchlist.Id, watchlist.Name, watchlist.DisplayOrder, marketPos);
    }

    /// <summary>
    /// Task.WhenAll starts one creation per market and waits for all of them. Its array keeps the
    /// source order, and an empty source gives an empty array. If any creation fails, the awaited
    /// task faults.
    /// </summary>
    private Task<QuickTradeMarketPO[]> MapToQuickTradeMarketPO(IEnumerable<WatchlistMarket> sources, bool isQuickTradingEnabled) =>
        Task.WhenAll(
            sources.Select(x => _quickTradeMarketPOFactory.Create(x, isQuickTradingEnabled)));

    private Task<WatchlistMarketPO[]> MapToWatchlistMarketPO(IEnumerable<WatchlistMarket> sources, bool isQuickTradingEnabled) =>
        Task.WhenAll(
            sources.Select(x => _watchlistMarketPOFactory.Create(x, isQuickTradingEnabled)));
}
