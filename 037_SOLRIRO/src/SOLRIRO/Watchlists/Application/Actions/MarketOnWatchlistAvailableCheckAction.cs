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
using FenvaRex.Domain.Values;
using SOLRIRO.Watchlists.Application.Services;
using SOLRIRO.Watchlists.Contracts.Actions;

namespace SOLRIRO.Watchlists.Application.Actions;

public class MarketOnWatchlistAvailableCheckAction : GuardedResultAction<MarketId, bool>, IMarketOnWatchlistAvailableCheckAction
{
    private readonly IWatchlistsService _watchlistsService;

    public MarketOnWatchlistAvailableCheckAction(IWatchlistsService watchlistsService)
    {
        _watchlistsService = watchlistsService;
    }

    protected override async Task<bool> Execute(MarketId parameter, CancellationToken cancellationToken = default)
    {
        var watchlists = await _watchlistsService.GetAll(cancellationToken);

        return watchlists.Any(watchlist => watchlist.HasMarket(parameter));
    }
}
