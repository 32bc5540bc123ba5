/*
 * Registers on the watchlist market factory a method that turns each watchlist market into a
 * quick-trade market presentation object. The constructor receives every service that object needs
 * and stores it in a field. Register then passes a lambda that closes over those fields. As a
 * result, every object the factory creates shares the same service instances, and only the
 * watchlist market differs from one call to the next. Nothing is built when Register runs. The
 * lambda runs each time the factory invokes the registered method, and it reads the stored
 * services at that moment.
 */
using System;
using MvvmCross.Plugin.Messenger;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.PresentationObjects.Market.CommandHolders.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Models;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.PresentationObjects.Market.CommandHolders.Interfaces;
using FenvaRex.Mobile.Core.Factories.Other.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Domain.Constants;
using FenvaRex.Mobile.Core.Actions.Markets.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using SOLRIRO.Watchlists.Application.Factories.Interfaces;
using SOLRIRO.Shared.Abstractions;
using SOLRIRO.Shared.Abstractions.Services;
using SOLRIRO.Watchlists.Application.Services;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Shared.Abstractions.Factories;

namespace SOLRIRO.Watchlists.Application.Mappers
{
    public class QuickTradeMarketPOMap : IMap
    {
        private readonly IMvxMessenger _messenger;

        private readonly INumberFormatInfoRepository _numberFormatInfoRepository;
        private readonly IQuickTradeMarketsHolderService _quickTradeMarketsHolderService;
        /// <summary>
        /// Kept as a delegate, so a run-quote action is obtained only when a created object calls
        /// it, not once when this map is built.
        /// </summary>
        private readonly Func<IRunQuoteDataContextResultAction> _runQuoteDataContextResultActionFunc;
        /// <summary>
        /// A single command holder is shared by every created quick-trade market object rather than
        /// one per market.
        /// </summary>
        private readonly IQuickTradeMarketCommandsHolder _marketCommands;
        private readonly ISimulateTradeAction _simulateTradeAction;
        private readonly IClientPreferencesRepository _clientPreferencesRepository;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly INIGOService _nigoService;
        private readonly IFormattedTextFactory _formattedTextFactory;
        private readonly IReactiveTimersFactory _timersFactory;
        private readonly IWatchlistMarketFactory _watchlistMarketFactory;
        private readonly IFeatureFlagsService _featureFlagsService;

        public QuickTradeMarketPOMap(IMvxMessenger messenger, 
            INumberFormatInfoRepository numberFormatInfoRepository, 
            IQuickTradeMarketsHolderService quickTradeMarketsHolderService, 
            Func<IRunQuoteDataContextResultAction> runQuoteDataContextResultActionFunc, 
            IFormattedDecimalFactory formattedDecimalFactory, 
            INIGOService nigoService, 
            IFormattedTextFactory formattedTextFactory, 
            IQuickTradeMarketCommandsHolder marketCommands, 
            ISimulateTradeAction simulateTradeAction, 
            IClientPreferencesRepository clientPreferencesRepository, 
            IReactiveTimersFactory timersFactory, 
            IWatchlistMarketFactory watchlistMarketFactory,
            IFeatureFlagsService featureFlagsService)
        {
            _messenger = messenger;
            _numberFormatInfoRepository = numberFormatInfoRepository;
            _quickTradeMarketsHolderService = quickTradeMarketsHolderService;
            _runQuoteDataContextResultActionFunc = runQuoteDataContextResultActionFunc;
            _marketCommands = marketCommands;
            _simulateTradeAction = simulateTradeAction;
            _clientPreferencesRepository = clientPreferencesRepository;
            _formattedDecimalFactory = formattedDecimalFactory;
            _nigoService = nigoService;
            _formattedTextFactory = formattedTextFactory;
            _timersFactory = timersFactory;
            _watchlistMarketFactory = watchlistMarketFactory;
            _featureFlagsService = featureFlagsService;
        }

        /// <summary>
        /// WatchlistMarketPOMap and WatchlistMarketMap register on this same factory interface too.
        /// The object a watchlist market becomes therefore depends on which maps run and on how the
        /// factory treats repeated registrations.
        /// </summary>
        public void Register()
        {
            // The arguments follow this map's constructor order, with the watchlist market
            // inserted second and the factory itself left out. The factory is used only as the
            // place to register.
            _watchlistMarketFactory.RegisterFactoryMethod(watchlistMarket =>
            new QuickTradeMarketPO(_messenger,
                watchlistMarket,
                _numberFormatInfoRepository,
                _quickTradeMarketsHolderService,
                _runQuoteDataContextResultActionFunc,
                _formattedDecimalFactory,
                _nigoService,
                _formattedTextFactory,
                _marketCommands,
                _simulateTradeAction,
                _clientPreferencesRepository,
                _timersFactory,
                _featureFlagsService));
        }
    }
}
