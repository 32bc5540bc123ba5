/*
 * Sets each given market's IsOnWatchlist flag to whether any of the user's watchlists contains
 * that market. All watchlists are fetched once through the watchlists service before the loop, so
 * the service is called only once however many markets are passed. Each market is matched by
 * comparing its Id with the MarketId of every market in every watchlist.
 */
using System;
using System.Linq;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using FenvaRex.Mobile.Core.Actions.Markets;
using SOLRIRO.Watchlists.Application.Services;
using SOLRIRO.Watchlists.Contracts.Actions;

namespace SOLRIRO.Watchlists.Application.Actions;

public class MarketOnWatchlistAvailableCheckAction : GuardedAction<IEnumerable<IMarketPO>>, IMarketOnWatchlistAvailableCheckAction
{
    private readonly IWatchlistsService _watchlistsService;

    public MarketOnWatchlistAvailableCheckAction(IWatchlistsService watchlistsService)
    {
        _watchlistsService = watchlistsService;
    }

    protected override async Task ExecuteCoreAsync(CancellationToken cancellationToken, IEnumerable<IMarketPO> parameter)
    {
        var watchlists = await _watchlistsService.GetAll(cancellationToken);

        foreach (var marketPo in parameter)
        {
            // Any stops at the first watchlist that holds the market. With no watchlists, every
            // market gets false, so a flag set earlier is cleared rather than kept.
            var isOnAnyWatchlist = watchlists.Any(watchlist => watchlist.Markets.Any(market => market.MarketId == marketPo.Id));

            marketPo.IsOnWatchlist = isOnAnyWatchlist;
        }
    }
}
