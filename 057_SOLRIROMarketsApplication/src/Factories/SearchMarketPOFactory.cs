/*
 * Creates presentation objects for market search results from a market id. Like the general market
 * factory, it loads the market, then awaits its current price, then builds the object with the
 * messenger, the text factory, a daily change calculator for the market and the price stream. It
 * differs in two ways: it uses the search command holder, and it decides for each market whether
 * the spread is shown, based on the user repository.
 */
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Application.CommandHolders;
using SOLRIRO.Markets.Application.PresentationObjects;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Markets.Contracts.Services;

namespace SOLRIRO.Markets.Application.Factories;

[ManualIoCRegistration]
public class SearchMarketPOFactory : ISearchMarketPOFactory
{
    private readonly IMarketsRepository _marketsRepository;
    private readonly IMvxMessenger _messenger;
    private readonly ISearchMarketCommandsHolder _searchMarketCommands;
    private readonly IFormattedTextFactory _formattedTextFactory;
    private readonly IDailyChangeCalculatorFactory _dailyChangeCalculatorFactory;
    private readonly IMarketPriceObserver _marketPriceObserver;
    private readonly IUserRepository _userRepository;

    public SearchMarketPOFactory(
        IMarketsRepository marketsRepository,
        IMvxMessenger messenger,
        IFormattedTextFactory formattedTextFactory,
        ISearchMarketCommandsHolder searchMarketCommands,
        IDailyChangeCalculatorFactory dailyChangeCalculatorFactory,
        IMarketPriceObserver marketPriceObserver,
        IUserRepository userRepository
        )
    {
        _marketsRepository = marketsRepository;
        _messenger = messenger;
        _formattedTextFactory = formattedTextFactory;
        _searchMarketCommands = searchMarketCommands;
        _dailyChangeCalculatorFactory = dailyChangeCalculatorFactory;
        _marketPriceObserver = marketPriceObserver;
        _userRepository = userRepository;
    }

    public async Task<SearchMarketPO> Create(MarketId marketId)
    {
        var market = await _marketsRepository.GetMarketById(marketId);

        // The price is fetched only after the market load has finished; the two calls run one
        // after the other.
        var priceDefinition = await _marketPriceObserver.GetMarketPrice(marketId);

        return new SearchMarketPO(
            market,
            _messenger,
            _formattedTextFactory,
            _searchMarketCommands,
            _dailyChangeCalculatorFactory.Create(market),
            _marketPriceObserver.GetMarketPriceObservable(marketId),
            priceDefinition,
            showSpread: market.ShowSpread(_userRepository)
        );
    }
}
