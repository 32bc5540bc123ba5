/*
 * Registers on the watchlist market factory a method that builds a WatchlistMarketPO from a
 * watchlist market together with four injected services: the messenger, the market commands
 * holder, the formatted text factory and the feature flags service. These services are injected
 * into this map once and then shared by every presentation object the factory creates. The
 * watchlist market is the only input that changes per call.
 */
using MvvmCross.Plugin.Messenger;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Constants;
using FenvaRex.Domain.Models;
using FenvaRex.Mobile.Core.PresentationObjects.Market.CommandHolders.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Factories.Other.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using SOLRIRO.Watchlists.Application.Factories.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Services;
using SOLRIRO.Markets.Contracts.Factories;

namespace SOLRIRO.Watchlists.Application.Mappers;

public class WatchlistMarketPOMap : IMap
{
    private readonly IMvxMessenger _messenger;
    private readonly IMarketCommandsHolder _marketCommands;
    private readonly IFormattedTextFactory _formattedTextFactory;
    private readonly IWatchlistMarketFactory _watchlistMarketFactory;
    private readonly IFeatureFlagsService _featureFlagsService;

    public WatchlistMarketPOMap(IMvxMessenger messenger, IMarketCommandsHolder marketCommands, 
        IFormattedTextFactory formattedTextFactory, 
        IWatchlistMarketFactory watchlistMarketFactory,
        IFeatureFlagsService featureFlagsService)
    {
        _messenger = messenger;
        _marketCommands = marketCommands;
        _formattedTextFactory = formattedTextFactory;
        _watchlistMarketFactory = watchlistMarketFactory;
        _featureFlagsService = featureFlagsService;
    }

    public void Register()
    {
        // Nothing is built at registration. The lambda runs each time the factory converts a
        // watchlist market, and it reads the stored services at that moment.
        _watchlistMarketFactory.RegisterFactoryMethod(watchlistMarket => 
            new WatchlistMarketPO(_messenger, watchlistMarket, _marketCommands, _formattedTextFactory, _featureFlagsService));
    }
}
