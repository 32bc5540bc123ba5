/*
 * Builds quick-trade market presentation objects for watchlist rows. The factory keeps the shared
 * services it receives in its constructor and passes them, along with per-market values, into each
 * new QuickTradeMarketPO. For each market it first awaits the current price from the price
 * observer. It then builds the object with a daily-change calculator created for that market, the
 * observable price stream for the market id, that awaited price, and a spread-visibility flag. The
 * bare-market overload wraps the market at display order 0 with quick trading off.
 */
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Plugin.Messenger;
using System;
using System.Threading.Tasks;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.PresentationObjects;
using SOLRIRO.Watchlists.Application.Services;

namespace SOLRIRO.Watchlists.Application.Factories;

public class QuickTradeMarketPOFactory : IQuickTradeMarketPOFactory
{
    private readonly IMvxMessenger _messenger;
    private readonly INumberFormatInfoRepository _numberFormatInfoRepository;
    private readonly IQuickTradeMarketsHolderService _quickTradeMarketsHolderService;
    private readonly Func<IRunQuoteDataContextResultAction> _runQuoteDataContextResultActionFunc;
    private readonly QuickTradeMarketCommandsHolder _quickTradeMarketCommandsHolder;
    private readonly ITradeSimulationService _tradeSimulationService;
    private readonly IClientPreferencesRepository _clientPreferencesRepository;
    private readonly IFormattedDecimalFactory _formattedDecimalFactory;
    private readonly INIGOService _nigoService;
    private readonly IFormattedTextFactory _formattedTextFactory;
    private readonly IReactiveTimersFactory _timersFactory;
    private readonly IMarketCommandsHolder _marketCommands;
    private readonly IDailyChangeCalculatorFactory _dailyChangeCalculatorFactory;
    private readonly IMarketPriceObserver _marketPriceObserver;
    private readonly IUserRepository _userRepository;

    public QuickTradeMarketPOFactory(IMvxMessenger messenger,
        INumberFormatInfoRepository numberFormatInfoRepository,
        IQuickTradeMarketsHolderService quickTradeMarketsHolderService,
        Func<IRunQuoteDataContextResultAction> runQuoteDataContextResultActionFunc,
        IFormattedDecimalFactory formattedDecimalFactory, 
        INIGOService nigoService,
        IFormattedTextFactory formattedTextFactory, 
        QuickTradeMarketCommandsHolder quickTradeMarketCommandsHolder,
        IMarketCommandsHolder marketCommands,
        ITradeSimulationService tradeSimulationService, 
        IClientPreferencesRepository clientPreferencesRepository, 
        IReactiveTimersFactory timersFactory, 
        IDailyChangeCalculatorFactory dailyChangeCalculatorFactory,
        IMarketPriceObserver marketPriceObserver,
        IUserRepository userRepository)
    {
        _messenger = messenger;
        _numberFormatInfoRepository = numberFormatInfoRepository;
        _quickTradeMarketsHolderService = quickTradeMarketsHolderService;
        _runQuoteDataContextResultActionFunc = runQuoteDataContextResultActionFunc;
        _quickTradeMarketCommandsHolder = quickTradeMarketCommandsHolder;
        _formattedDecimalFactory = formattedDecimalFactory;
        _nigoService = nigoService;
        _formattedTextFactory = formattedTextFactory;
        _marketCommands = marketCommands;
        _tradeSimulationService = tradeSimulationService;
        _clientPreferencesRepository = clientPreferencesRepository;
        _timersFactory = timersFactory;
        _dailyChangeCalculatorFactory = dailyChangeCalculatorFactory;
        _marketPriceObserver = marketPriceObserver;
        _userRepository = userRepository;
    }

    /// <summary>
    /// With quick trading off, the spread is hidden only for a logged-in cash-equity user or a
    /// crypto market. Callers that place the result in a watchlist, such as the market-changed
    /// observer, reset its display order and quick-trading flag afterwards.
    /// </summary>
    public Task<QuickTradeMarketPO> Create(IMarket market)
    {
       return Create(new WatchlistMarket(market, displayOrder: 0), false);
    }

    public async Task<QuickTradeMarketPO> Create(WatchlistMarket watchlistMarket, bool quickTradingEnabled)
    {
        // The price is awaited before construction, so the constructor gets both a current price
        // and, separately, the observable stream for later updates.
        var currentPrice = await _marketPriceObserver.GetMarketPrice(watchlistMarket.MarketId);

        var quickTradeMarketPO = new QuickTradeMarketPO(
            watchlistMarket,
            _messenger,
            _numberFormatInfoRepository,
            _quickTradeMarketsHolderService,
            _runQuoteDataContextResultActionFunc,
            _formattedDecimalFactory,
            _nigoService,
            _formattedTextFactory,
            _quickTradeMarketCommandsHolder,
            _marketCommands,
            _tradeSimulationService,
            _clientPreferencesRepository,
            _timersFactory,
            _dailyChangeCalculatorFactory.Create(watchlistMarket.Market),
            _marketPriceObserver.GetMarketPriceObservable(watchlistMarket.MarketId),
            currentPrice,
            ShowSpread(watchlistMarket, quickTradingEnabled));
        // The same flag was already used to decide spread visibility, which is fixed at creation.
        // IsQuickTradingEnabled itself stays writable, and the observers change it later.
        quickTradeMarketPO.IsQuickTradingEnabled = quickTradingEnabled;

        return quickTradeMarketPO;
    }

    /// <summary>
    /// Shows the spread only when all three hold: quick trading is off, no cash-equity user is
    /// logged in, and the market is not crypto. Example: quick trading off, another kind of user,
    /// and a non-crypto market gives true. Turning quick trading on gives false whatever the other
    /// two are.
    /// </summary>
    private bool ShowSpread(WatchlistMarket market, bool quickTradingEnabled) => !quickTradingEnabled && !_userRepository.IsCashEquityUserLoggedIn() && !market.Market.IsCryptoMarket();
}
