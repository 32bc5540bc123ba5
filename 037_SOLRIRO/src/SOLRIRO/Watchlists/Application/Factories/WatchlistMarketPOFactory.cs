/*
 * Builds watchlist market presentation objects from market data. Each creation awaits the market's
 * current price once for the initial value and also hands the object the price observable for
 * later updates. The object also gets a daily change calculator made for that market, plus the
 * shared messenger, text factory and command holder. Whether the spread is shown is decided once,
 * at creation, from the quick trading flag, the kind of user logged in and the kind of market.
 */
using SOLRIRO.Markets.Contracts;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Watchlists.Application.Factories.Interfaces;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.PresentationObjects;

using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using MvvmCross.Plugin.Messenger;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Extensions;

namespace SOLRIRO.Watchlists.Application.Factories;

public class WatchlistMarketPOFactory : IWatchlistMarketPOFactory
{
    private readonly IMvxMessenger _messenger;
    private readonly IMarketPOCommandsHolder _marketPOCommandsHolder;
    private readonly IFormattedTextFactory _formattedTextFactory;
    private readonly IDailyChangeCalculatorFactory _dailyChangeCalculatorFactory;
    private readonly IMarketPriceObserver _marketPriceObserver;
    private readonly IUserRepository _userRepository;

    public WatchlistMarketPOFactory(
        IMvxMessenger messenger,
        IFormattedTextFactory formattedTextFactory,
        IMarketPOCommandsHolder marketPOCommandsHolder,
        IDailyChangeCalculatorFactory dailyChangeCalculatorFactory,
        IMarketPriceObserver marketPriceObserver,
        IUserRepository userRepository)
    {
        _messenger = messenger;
        _marketPOCommandsHolder = marketPOCommandsHolder;
        _formattedTextFactory = formattedTextFactory;
        _dailyChangeCalculatorFactory = dailyChangeCalculatorFactory;
        _marketPriceObserver = marketPriceObserver;
        _userRepository = userRepository;
    }

    /// <summary>
    /// Convenience overload for a bare market: it wraps the market with 0 as the second
    /// WatchlistMarket argument and passes quick trading as off.
    /// </summary>
    public Task<WatchlistMarketPO> Create(IMarket market) =>
        Create(new WatchlistMarket(market, 0), false);

    public async Task<WatchlistMarketPO> Create(WatchlistMarket watchlistMarket, bool quickTradingEnabled)
    {
        var marketPrice = await _marketPriceObserver.GetMarketPrice(watchlistMarket.MarketId);
        return new WatchlistMarketPO(
            watchlistMarket,
            _messenger,
            _formattedTextFactory,
            _marketPOCommandsHolder,
            _dailyChangeCalculatorFactory.Create(watchlistMarket.Market),
            _marketPriceObserver.GetMarketPriceObservable(watchlistMarket.MarketId),
            marketPrice,
            ShowSpread(watchlistMarket, quickTradingEnabled));
    }

    /// <summary>
    /// The spread shows only when all three checks pass: quick trading is off, no cash equity user
    /// is logged in, and the market is not crypto. For example, a crypto market with quick trading
    /// off still gives false.
    /// </summary>
    private bool ShowSpread(WatchlistMarket market, bool quickTradingEnabled) =>
        !quickTradingEnabled && !_userRepository.IsCashEquityUserLoggedIn() && !market.Market.IsCryptoMarket();
}
